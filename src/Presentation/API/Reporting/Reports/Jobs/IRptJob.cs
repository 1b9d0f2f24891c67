namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// A job as the reports show it.
    /// </summary>
    public interface IRptJob
    {
        int Id { get; }

        string Identifier { get; }
    }
}
