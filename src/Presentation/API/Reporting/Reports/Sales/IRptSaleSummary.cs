namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale as a short summary report shows it.
    /// </summary>
    public interface IRptSaleSummary
    {
    }
}
