using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One balance sheet account with its balance at the end of each period of the fiscal year, period 13 last.
    /// </summary>
    public interface IRptBalanceSheetMultiPeriodSpreadsheet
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

        decimal[] Periods { get; }
    }
}
