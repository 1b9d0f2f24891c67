using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories
{
    /// <summary>
    /// One account of a category's profit and loss.
    /// </summary>
    public interface IRptCategoriesProfitAndLoss
    {
        int Id { get; }

        decimal SelectedPeriod { get; }

        decimal YearToDate { get; }

        IRptAccountSummary Account { get; }

        IRptCategorySummary Category { get; }
    }
}
