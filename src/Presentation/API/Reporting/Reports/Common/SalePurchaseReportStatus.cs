namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// Which sales or purchases a report takes by their status.
    /// </summary>
    public enum SalePurchaseReportStatus
    {
        ShowAll = 0,
        Open = 1,
        Closed = 2
    }
}
