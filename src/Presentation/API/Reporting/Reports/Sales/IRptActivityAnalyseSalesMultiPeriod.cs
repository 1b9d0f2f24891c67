namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of an activity month by month.
    /// </summary>
    public interface IRptActivityAnalyseSalesMultiPeriod
    {
    }
}
