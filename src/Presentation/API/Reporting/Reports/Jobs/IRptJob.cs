namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// A job as a report shows it.
    /// </summary>
    public interface IRptJob
    {
        int Id { get; }
    }
}
