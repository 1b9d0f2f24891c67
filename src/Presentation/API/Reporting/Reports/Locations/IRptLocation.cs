namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Locations
{
    /// <summary>
    /// A location that a report row refers to.
    /// </summary>
    public interface IRptLocation
    {
    }
}
