using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with its balance and budget for the period.
    /// </summary>
    public interface IRptProfitAndLossBudget
    {
        int Id { get; }

        string Name { get; }

        string DisplayId { get; }

        AccountType Type { get; }

        string SortId { get; }

        bool IsHeader { get; }

        IAmount OpeningBalance { get; }

        IAmount PeriodBalance { get; }

        IAmount SelectedPeriodBalance { get; }

        IAmount Budgeted { get; }
    }
}
