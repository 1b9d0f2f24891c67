using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with its balance for the period and for the same period last year.
    /// </summary>
    public interface IRptProfitAndLossLastYear
    {
        int Id { get; }

        string Name { get; }

        string DisplayId { get; }

        AccountType Type { get; }

        string SortId { get; }

        bool IsHeader { get; }

        decimal CurrentYearBalance { get; }

        decimal LastYearBalance { get; }
    }
}
