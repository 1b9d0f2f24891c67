namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// A line of a purchase printed in the service layout.
    /// </summary>
    public interface IFrmServicePurchaseOrderLine : IFrmPurchaseOrderLine
    {
    }
}
