namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A category as a report shows it.
    /// </summary>
    public interface IRptCategorySummary
    {
    }
}
