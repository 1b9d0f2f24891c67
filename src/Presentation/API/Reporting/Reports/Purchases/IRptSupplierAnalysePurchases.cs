namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The purchases from a supplier over a period.
    /// </summary>
    public interface IRptSupplierAnalysePurchases
    {
    }
}
