using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One account with its amount (and unit count) for each period of a multi-period sheet.
    /// </summary>
    public interface IRptProfitAndLossMultiPeriodSpreadsheet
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

        decimal[] UnitCount { get; }
    }
}
