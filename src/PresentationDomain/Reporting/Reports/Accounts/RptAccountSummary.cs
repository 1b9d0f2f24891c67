/*
 * Describes an account for the account reports. The ten-argument constructor fills its identity,
 * type, place in the chart and subtotal flag. It derives IsPostable as the opposite of IsHeader.
 * The balance, currency, tax, bank and classification properties stay at their defaults until they
 * are set.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// An account as the account reports list it.
    /// </summary>
    [Serializable]
    public class RptAccountSummary : IRptAccountSummary
    {
        /// <summary>
        /// Leaves the enums at their zero values, every flag false and ParentId null.
        /// </summary>
        public RptAccountSummary()
        {
        }

        /// <summary>
        /// An account by its key, number, name, type, sub type and chart level, whether it is a
        /// header and visible, its parent, and whether reports subtotal it.
        /// </summary>
        public RptAccountSummary(int id, string identifier, string accountName, int accountType, int subType, int level, bool isHeader,
            bool isVisible, int? parentId, bool showReportSubTotal)
        {
            Id = id;
            Identifier = identifier;
            AccountName = accountName;
            // The int is cast straight to the enum, so a number that matches no named member is
            // stored without error.
            AccountType = (AccountType)accountType;
            SubType = (SubAccountType)subType;
            Level = level;
            IsHeader = isHeader;
            // A header account is not postable and any other account is. The two flags stay
            // opposite only while neither is later set on its own.
            IsPostable = !isHeader;
            IsVisible = isVisible;
            // Null for an account with no parent, as at the top of the chart.
            ParentId = parentId;
            ShowReportSubTotal = showReportSubTotal;
        }

        public int Id { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }

        public string AccountDescription { get; set; }

        public SubAccountType SubType { get; set; }

        public AccountType AccountType { get; set; }

        public bool IsHeader { get; set; }

        public bool IsPostable { get; set; }

        public decimal CurrentBalance { get; set; }

        public int Level { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public bool IsCredit { get; set; }

        public int? TaxCodeId { get; set; }

        public string TaxCode { get; set; }

        public string TaxDescription { get; set; }

        public bool IsVisible { get; set; }

        public CashFlowClassification ClassificationForStatementOfCashFlow { get; set; }

        public string AccountantLinkCode { get; set; }

        public string BankNumber { get; set; }

        public string BankAccountNumber { get; set; }

        public string BankAccountName { get; set; }

        public string CompanyTradingName { get; set; }

        public string BankCode { get; set; }

        public string DirectEntryUserId { get; set; }

        public int? ParentId { get; set; }

        public bool IsProfitAndLossAccount { get; set; }

        public bool IsBalanceSheetAccount { get; set; }

        public bool IsCurrentYearEarning { get; set; }

        public bool ShowReportSubTotal { get; set; }
    }
}
