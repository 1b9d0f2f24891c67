namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Kinds of the lines of a sale, as stored in BusinessEventLine.Type.
    /// </summary>
    public enum BusinessEventLineTypes
    {
        /// <summary>A subtotal line.</summary>
        CommentWithSubTotal = 21,

        Freight = 22
    }
}
