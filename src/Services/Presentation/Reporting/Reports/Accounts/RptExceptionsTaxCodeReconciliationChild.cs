/*
 * Holds one transaction row of a tax code reconciliation exceptions report and also exposes the
 * account summary members of IRptAccountSummary. The full constructor copies eight transaction
 * values, and the transaction fields stay publicly settable. Those fields include an ID property
 * separate from the Id key.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsTaxCodeReconciliationChild : IRptExceptionsTaxCodeReconciliationChild, IRptAccountSummary, ILookupKey
    {
        public RptExceptionsTaxCodeReconciliationChild()
        {
        }

        /// <summary>
        /// Sets only the transaction fields; none of the account summary members below are assigned
        /// here.
        /// </summary>
        public RptExceptionsTaxCodeReconciliationChild(
            int recordId, 
            string idNumber,
            string source,
            DateTime date,
            string memo,
            decimal? debit,
            decimal? credit,
            string jobNumber)
        {
            // recordId goes to ID, not Id; C# treats the two names as distinct properties, so Id
            // stays 0.
            ID = recordId;
            IdNumber = idNumber;
            Source = source;
            Date = date;
            Memo = memo;
            // Debit and Credit are both passed in, and nothing enforces that only one is non-null.
            Debit = debit;
            Credit = credit;
            JobNumber = jobNumber;
        }
        
        /// <summary>
        /// Publicly settable, unlike Id at the end of the class.
        /// </summary>
        public int ID { get; set; }
        public string IdNumber { get; set; }
        public string Source { get; set; }
        public DateTime Date { get; set; }
        public string Memo { get; set; }
        public decimal? Debit { get; set; }
        public decimal? Credit { get; set; }
        public string JobNumber { get; set; }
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
        /// <summary>
        /// Private setter, and the constructor leaves it unset, so Id reads 0 unless code inside
        /// this class assigns it.
        /// </summary>
        public int Id { get; private set; }
    }
}
