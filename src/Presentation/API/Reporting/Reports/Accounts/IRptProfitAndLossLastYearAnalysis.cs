using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with this year's and last year's activity and year-to-date balances.
    /// </summary>
    public interface IRptProfitAndLossLastYearAnalysis
    {
        string AccountNumber { get; }

        string AccountName { get; }

        AccountType AccountType { get; }

        decimal CurrentYearActivityBalance { get; }

        decimal CurrentYearBalance { get; }

        decimal LastYearActivityBalance { get; }

        decimal LastYearBalance { get; }
    }
}
