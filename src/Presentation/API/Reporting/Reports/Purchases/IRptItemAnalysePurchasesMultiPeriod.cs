namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The purchases of an item month by month.
    /// </summary>
    public interface IRptItemAnalysePurchasesMultiPeriod
    {
    }
}
