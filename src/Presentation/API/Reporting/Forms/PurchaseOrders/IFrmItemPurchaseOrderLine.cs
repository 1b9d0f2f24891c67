namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// A line of a purchase printed in the item layout.
    /// </summary>
    public interface IFrmItemPurchaseOrderLine : IFrmPurchaseOrderLine
    {
        decimal? QtyUnits { get; }
    }
}
