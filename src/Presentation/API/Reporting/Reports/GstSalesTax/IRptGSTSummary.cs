namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// The sale and purchase values and the tax collected and paid of a tax code on the GST report.
    /// </summary>
    public interface IRptGSTSummary
    {
        int Id { get; }

        int TaxId { get; }

        string TaxCode { get; }

        string TaxDescription { get; }

        decimal? Rate { get; }

        decimal? SaleValue { get; }

        decimal? PurchaseValue { get; }

        decimal? TaxCollected { get; }

        decimal? TaxPaid { get; }
    }
}
