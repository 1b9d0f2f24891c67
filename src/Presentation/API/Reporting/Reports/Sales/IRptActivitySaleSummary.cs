namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale of an activity as the activity sales reports show it.
    /// </summary>
    public interface IRptActivitySaleSummary
    {
    }
}
