namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale as the sales register report shows it.
    /// </summary>
    public interface IRptSaleRegisterSummary
    {
    }
}
