using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One account of the balance sheet with its balance as at the report date.
    /// </summary>
    public interface IRptBalanceSheet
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

        decimal Balance { get; }
    }
}
