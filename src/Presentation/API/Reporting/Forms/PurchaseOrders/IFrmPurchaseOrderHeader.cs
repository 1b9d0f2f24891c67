namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// The header of a printed purchase bill, order or quote.
    /// </summary>
    public interface IFrmPurchaseOrderHeader
    {
    }
}
