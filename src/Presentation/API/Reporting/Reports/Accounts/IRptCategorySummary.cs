namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A category as a report shows it.
    /// </summary>
    public interface IRptCategorySummary
    {
        int Id { get; }

        string Identifier { get; }

        string Name { get; }

        string Description { get; }

        bool IsActive { get; }
    }
}
