namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What the sales activity graph shows for each month.
    /// </summary>
    public enum SalesActivitiesDisplayOptions
    {
        /// <summary>The amount of the quotes, orders, invoices and credit notes.</summary>
        SalesValue,

        /// <summary>How many quotes, orders, invoices and credit notes there are.</summary>
        QuantityOfItems,

        /// <summary>The amounts as a share of the month's total.</summary>
        ShowUnfilledSalesPercent
    }
}
