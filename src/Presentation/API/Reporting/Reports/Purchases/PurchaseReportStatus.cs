namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases
{
    /// <summary>
    /// The status a purchases report filters on or shows for a purchase.
    /// </summary>
    public enum PurchaseReportStatus
    {
        All,
        Open,
        Closed,
        Bill,
        Order,
        Quote
    }
}
