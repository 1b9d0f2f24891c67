using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// The debits and credits of one account of a job in a range.
    /// </summary>
    public interface IRptJobActivitySummary
    {
        int Id { get; }

        IRptAccountSummary Account { get; }

        IRptJob Job { get; }

        decimal Credit { get; }

        decimal Debit { get; }

        bool Has13PeriodRecord { get; }
    }
}
