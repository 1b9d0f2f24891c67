/*
 * Holds one row of a receivables reconciliation exceptions report and also exposes the account
 * summary members of IRptAccountSummary. Debit, Credit and TotalAmount are IAmount values, whereas
 * the payables row uses nullable decimals. The account summary members have private setters, so
 * only this class can assign them.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsReceivablesReconciliation : IRptExceptionsReceivablesReconciliation, IRptAccountSummary, ILookupKey
    {
        public int Id { get; set; }
        public int EventId { get; set; }
        public string IdNumber { get; set; }
        public string Source { get; set; }
        public DateTime DateOccurred { get; set; }
        public string Memo { get; set; }
        /// <summary>
        /// Interface-typed, so Debit and Credit each stay null until assigned, and any object put
        /// here must be serializable for the type to serialize.
        /// </summary>
        public IAmount Debit { get; set; }
        public IAmount Credit { get; set; }
        public string JobNumber { get; set; }
        /// <summary>
        /// Stored separately; not computed from Debit and Credit.
        /// </summary>
        public IAmount TotalAmount { get; set; }
        public int SourceType { get; set; }
        public bool Is13Period { get; set; }
        /// <summary>
        /// Named ParentData with a capital P, unlike parentData on the payables row; callers must
        /// use the right spelling for each type.
        /// </summary>
        public IRptExceptionsReceivablesReconciliationParent ParentData { get; set; }

        /// <summary>
        /// From here down every setter is private, so only code inside this class can assign these
        /// account summary members.
        /// </summary>
        public string Identifier { get; private set; }
        public string AccountName { get; private set; }
        public string AccountDescription { get; private set; }
        public SubAccountType SubType { get; private set; }
        public AccountType AccountType { get; private set; }
        public bool IsHeader { get; private set; }
        public bool IsPostable { get; private set; }
        public decimal CurrentBalance { get; private set; }
        public int Level { get; private set; }
        public int? ForeignCurrencyId { get; private set; }
        public bool IsCredit { get; private set; }
        public int? TaxCodeId { get; private set; }
        public string TaxCode { get; private set; }
        public string TaxDescription { get; private set; }
        public bool IsVisible { get; private set; }
        public CashFlowClassification ClassificationForStatementOfCashFlow { get; private set; }
        public string AccountantLinkCode { get; private set; }
        public string BankNumber { get; private set; }
        public string BankAccountNumber { get; private set; }
        public string BankAccountName { get; private set; }
        public string CompanyTradingName { get; private set; }
        public string BankCode { get; private set; }
        public string DirectEntryUserId { get; private set; }
        public int? ParentId { get; private set; }
        public bool IsProfitAndLossAccount { get; private set; }
        public bool IsBalanceSheetAccount { get; private set; }
        public bool IsCurrentYearEarning { get; private set; }
        public bool ShowReportSubTotal { get; private set; }
    }
}
