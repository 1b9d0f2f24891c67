namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// A purchase (bill, order or quote) of a supplier as the purchases summary shows it.
    /// </summary>
    public interface IRptSupplierPurchasesSummary
    {
    }
}
