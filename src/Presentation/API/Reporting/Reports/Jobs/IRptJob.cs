namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// A job as a report shows it.
    /// </summary>
    public interface IRptJob
    {
        /// <summary>The job's record key.</summary>
        int Id { get; }
    }
}
