namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Kinds of the lines of a sale order, as stored in SaleOrderLine.Type.
    /// </summary>
    public enum SaleOrderLineTypes
    {
        /// <summary>A subtotal line.</summary>
        CommentWithSubTotal = 3,

        Freight = 6
    }
}
