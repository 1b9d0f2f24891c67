using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with its budget for each period of the fiscal year.
    /// </summary>
    public interface IRptProfitAndLossMultiPeriodBudgetSpreadsheet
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
