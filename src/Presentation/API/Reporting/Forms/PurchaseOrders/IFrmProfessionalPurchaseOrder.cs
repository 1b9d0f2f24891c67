namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// A purchase printed in the professional layout.
    /// </summary>
    public interface IFrmProfessionalPurchaseOrder
    {
    }
}
