namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// A line of a purchase bill as the bill transactions report and the bill list show it.
    /// </summary>
    public interface IRptPurchaseBillTransactions
    {
    }
}
