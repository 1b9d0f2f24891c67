namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The purchases from a supplier this financial year against a selected period.
    /// </summary>
    public interface IRptSupplierAnalysePurchasesFYComparison
    {
    }
}
