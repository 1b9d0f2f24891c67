namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A value of a custom list as a report shows it.
    /// </summary>
    public interface IRptCustomListValue
    {
    }
}
