namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Kinds of the lines of a sale quote, as stored in SaleQuoteLine.Type.
    /// </summary>
    public enum SaleQuoteLineTypes
    {
        /// <summary>A subtotal line.</summary>
        CommentWithSubTotal = 3,

        /// <summary>A line of an amount that moves no item (the service layout's line).</summary>
        NonInventory = 4,

        Freight = 6,

        /// <summary>A time billing line, of an activity.</summary>
        Activity = 7,

        Item = 8
    }
}
