using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// One account of a job's budget analysis: the budget against the actual amount.
    /// </summary>
    public interface IRptJobBudgetAnalysis
    {
        int Id { get; }

        IRptAccountSummary Account { get; }

        /// <summary>The job; null in a consolidated report.</summary>
        IRptJob Job { get; }

        decimal Budget { get; }

        decimal AdjustedBudget { get; }

        decimal Actual { get; }

        decimal Difference { get; }
    }
}
