using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One balance sheet account with its opening balance and its budgeted balance for each period of the fiscal year.
    /// </summary>
    public interface IRptBalanceSheetMultiPeriodBudgetSpreadsheet
    {
        int Id { get; }

        string Identifier { get; }

        string AccountName { get; }

        AccountType AccountType { get; }

        SubAccountType SubType { get; }

        int Level { get; }

        bool IsHeader { get; }

        bool IsVisible { get; }

        int? ParentId { get; }

        bool ShowReportSubTotal { get; }

        decimal OpeningBalance { get; }

        decimal[] Periods { get; }
    }
}
