namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// A transaction of a supplier as the supplier ledger shows it.
    /// </summary>
    public interface IRptSupplierLedger
    {
    }
}
