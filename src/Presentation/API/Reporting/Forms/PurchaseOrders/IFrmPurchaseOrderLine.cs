namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// What every line of a printed purchase bill, order or quote has.
    /// </summary>
    public interface IFrmPurchaseOrderLine
    {
        PurchaseLineType LineType { get; }

        decimal? ExAmount { get; }

        decimal? ExAmountForeign { get; }
    }
}
