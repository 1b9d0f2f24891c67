namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Locations
{
    /// <summary>
    /// A location as a report shows it.
    /// </summary>
    public interface IRptLocation
    {
    }
}
