namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// A purchase printed in the service layout.
    /// </summary>
    public interface IFrmServicePurchaseOrder
    {
    }
}
