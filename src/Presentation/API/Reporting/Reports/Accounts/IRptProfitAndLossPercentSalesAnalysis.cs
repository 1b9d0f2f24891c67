using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with its balance, budget and last year's balance for the period.
    /// </summary>
    public interface IRptProfitAndLossPercentSalesAnalysis
    {
        int Id { get; }

        string Name { get; }

        string DisplayId { get; }

        AccountType Type { get; }

        string SortId { get; }

        bool IsHeader { get; }

        decimal OpeningBalance { get; }

        decimal SelectedPeriodBalance { get; }

        decimal Budgeted { get; }

        decimal LastYearBalance { get; }
    }
}
