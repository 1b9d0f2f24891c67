namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// A purchase printed in the item layout.
    /// </summary>
    public interface IFrmItemPurchaseOrder
    {
    }
}
