namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A line of the GST adjustment report: the recorded and the recalculated tax of a transaction.
    /// </summary>
    public interface IRptGSTAdjustment
    {
        decimal? GSTPaidDifference { get; }

        decimal? GSTCollectedDifference { get; }

        IRptGSTDetail GSTDetail { get; }

        decimal TaxCollected { get; }

        decimal TaxCollectedCalculated { get; }

        decimal TaxPaid { get; }

        decimal TaxPaidCalculated { get; }

        decimal PurchaseValue { get; }

        decimal SaleValue { get; }

        int TaxId { get; }

        string TaxCode { get; }

        string TaxDescription { get; }

        int Id { get; }
    }
}
