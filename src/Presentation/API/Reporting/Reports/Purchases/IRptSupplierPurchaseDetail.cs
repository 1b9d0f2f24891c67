namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// A purchase of a supplier as the purchases detail and register detail show it.
    /// </summary>
    public interface IRptSupplierPurchaseDetail
    {
    }
}
