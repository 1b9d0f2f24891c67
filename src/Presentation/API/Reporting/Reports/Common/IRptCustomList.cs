namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A custom list as a report shows it.
    /// </summary>
    public interface IRptCustomList
    {
    }
}
