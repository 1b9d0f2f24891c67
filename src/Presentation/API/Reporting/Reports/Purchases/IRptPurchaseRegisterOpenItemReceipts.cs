namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// An item received on a purchase order that is still open.
    /// </summary>
    public interface IRptPurchaseRegisterOpenItemReceipts
    {
    }
}
