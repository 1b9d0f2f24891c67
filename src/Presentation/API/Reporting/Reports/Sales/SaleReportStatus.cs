namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The status a sales report filters on or shows for a sale.
    /// </summary>
    public enum SaleReportStatus
    {
        All,
        Open,
        Closed,
        Invoice,
        Order,
        Quote,
        Good,
        Credited,
        Paid,
        Partial,
        NotZero,
        OverPaid,
        Service_Agreement
    }
}
