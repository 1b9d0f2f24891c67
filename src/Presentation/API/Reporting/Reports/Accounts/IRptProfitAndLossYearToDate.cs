using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with its balance for the period and for the year to date.
    /// </summary>
    public interface IRptProfitAndLossYearToDate
    {
        int Id { get; }

        string Name { get; }

        string DisplayId { get; }

        AccountType Type { get; }

        string SortId { get; }

        bool IsHeader { get; }

        decimal SelectedPeriodBalance { get; }

        decimal YearToDateBalance { get; }
    }
}
