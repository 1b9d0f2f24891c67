namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// An activity as a report line shows it.
    /// </summary>
    public interface IRptActivity
    {
    }
}
