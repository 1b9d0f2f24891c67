namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// The sale and purchase values and the tax of a tax code.
    /// </summary>
    public interface IRptTaxInfo
    {
        string TaxCode { get; }

        string TaxDescription { get; }

        decimal? Rate { get; }

        decimal? SaleValue { get; }

        decimal? PurchaseValue { get; }

        decimal? TaxCollected { get; }

        decimal? TaxPaid { get; }

        int Id { get; }
    }
}
