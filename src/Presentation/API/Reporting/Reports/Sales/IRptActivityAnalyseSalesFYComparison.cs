namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of an activity in two date ranges side by side.
    /// </summary>
    public interface IRptActivityAnalyseSalesFYComparison
    {
    }
}
