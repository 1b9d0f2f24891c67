namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// An open purchase bill whose early-payment discount is about to expire.
    /// </summary>
    public interface IRptToDoListExpiringDiscounts
    {
    }
}
