namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// An activity as the time billing and sales analysis reports show it.
    /// </summary>
    public interface IRptActivitySummary
    {
    }
}
