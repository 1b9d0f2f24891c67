namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The purchases from a supplier month by month.
    /// </summary>
    public interface IRptSupplierAnalysePurchasesMultiPeriod
    {
    }
}
