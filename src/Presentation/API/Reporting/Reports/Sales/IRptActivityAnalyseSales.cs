namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of an activity in a date range.
    /// </summary>
    public interface IRptActivityAnalyseSales
    {
    }
}
