/*
 * Read-only shape of an account as reports list it: identity and chart position, type, subtype and
 * flags, current balance, default tax code, cash flow classification and bank details. Unlike
 * IRptAccountCustom it has no period amounts, only CurrentBalance.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// An account as a report shows it.
    /// </summary>
    public interface IRptAccountSummary
    {
        int Id { get; }

        string Identifier { get; }

        string AccountName { get; }

        string AccountDescription { get; }

        SubAccountType SubType { get; }

        AccountType AccountType { get; }

        bool IsHeader { get; }

        bool IsPostable { get; }

        decimal CurrentBalance { get; }

        int Level { get; }

        int? ForeignCurrencyId { get; }

        bool IsCredit { get; }

        /// <summary>
        /// Nullable, with TaxCode and TaxDescription as its text.
        /// </summary>
        int? TaxCodeId { get; }

        string TaxCode { get; }

        string TaxDescription { get; }

        bool IsVisible { get; }

        CashFlowClassification ClassificationForStatementOfCashFlow { get; }

        string AccountantLinkCode { get; }

        string BankNumber { get; }

        string BankAccountNumber { get; }

        string BankAccountName { get; }

        string CompanyTradingName { get; }

        string BankCode { get; }

        string DirectEntryUserId { get; }

        int? ParentId { get; }

        /// <summary>
        /// Profit and loss and balance sheet membership are two separate flags; the type does not
        /// stop both or neither being set.
        /// </summary>
        bool IsProfitAndLossAccount { get; }

        bool IsBalanceSheetAccount { get; }

        bool IsCurrentYearEarning { get; }

        bool ShowReportSubTotal { get; }
    }
}
