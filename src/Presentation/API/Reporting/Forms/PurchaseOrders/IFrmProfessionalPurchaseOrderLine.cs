namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// A line of a purchase printed in the professional layout.
    /// </summary>
    public interface IFrmProfessionalPurchaseOrderLine : IFrmPurchaseOrderLine
    {
    }
}
