using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// One profit and loss account of a job.
    /// </summary>
    public interface IRptJobProfitAndLoss
    {
        int Id { get; }

        IRptAccountSummary Account { get; }

        /// <summary>The job; null in a consolidated report.</summary>
        IRptJob Job { get; }

        decimal SelectedPeriod { get; }

        decimal YearToDate { get; }

        decimal BeginningBalance { get; }
    }
}
