namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// A row of the tax summary of a printed purchase.
    /// </summary>
    public interface IFrmPurchaseOrderTaxLine
    {
    }
}
