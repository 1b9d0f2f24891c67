namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A category (cost centre) as the reports show it.
    /// </summary>
    public interface IRptCategorySummary
    {
        int Id { get; }

        string Description { get; }
    }
}
