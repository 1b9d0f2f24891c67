namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Kinds of the lines of a sale quote, as stored in SaleQuoteLine.Type.
    /// </summary>
    public enum SaleQuoteLineTypes
    {
        /// <summary>A subtotal line.</summary>
        CommentWithSubTotal = 3,

        Freight = 6
    }
}
