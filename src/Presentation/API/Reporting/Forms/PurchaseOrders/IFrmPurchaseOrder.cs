namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// A purchase as its printed summary shows it.
    /// </summary>
    public interface IFrmPurchaseOrder
    {
    }
}
