namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A line of a sale of an activity.
    /// </summary>
    public interface IRptActivitySaleLine
    {
    }
}
