namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// The job of a report line.
    /// </summary>
    public interface IRptJob
    {
        /// <summary>The job's record key.</summary>
        int Id { get; }
    }
}
