/*
 * Holds one row of a category transaction report as a serializable set of settable properties.
 * Each row carries the category, the business event and account it posted to, job details, card
 * and invoice fields, and currency information. The only derived members are Debit and Credit,
 * which split the single Amount by the IsCredit flag. Callers fill the row by setting properties;
 * nothing here validates or links values.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    /// <summary>
    /// Runtime serialization takes every field, including auto-property backing fields, so objects
    /// placed in the interface-typed members (AmountValue, CurrencyType) must be serializable as
    /// well.
    /// </summary>
    [Serializable]
    public class RptCategoryTransactions : IRptCategoryTransactions, ILookupKey
    {
        public int CategoryId { get; set; }
        public string CategoryNumber { get; set; }
        public string CategoryName { get; set; }
        public int BusEventId { get; set; }
        public int? CardRecId { get; set; }
        public string EventId { get; set; }
        public int EventType { get; set; }
        public int? BusAccountId { get; set; }
        public int? TaxTransactionId { get; set; }
        public string FormattedAccountNumber { get; set; }
        public int AcctNumber { get; set; }
        public short AcctType { get; set; }
        public int JournalType { get; set; }
        public string Source { get; set; }
        public DateTime DateOccurred { get; set; }
        public bool Is13Period { get; set; }
        public string Memo { get; set; }
        public bool IsCredit { get; set; }
        /// <summary>
        /// Amount is stored once, and IsCredit decides which side it shows on.
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// For IsCredit false and Amount 250.00, Debit is 250.00 and Credit is null; a zero amount
        /// still shows as Debit 0, not null.
        /// </summary>
        public decimal? Debit { get { return IsCredit ? null : (decimal?)Amount; } }
        /// <summary>
        /// Mirror of Debit: for IsCredit true and Amount 250.00, Credit is 250.00 and Debit is
        /// null, so exactly one side is non-null.
        /// </summary>
        public decimal? Credit { get { return IsCredit ? (decimal?)Amount : null; } }
        public string AccountName { get; set; }
        public string AllocationMemo { get; set; }
        public string Identifier { get; set; }
        public DateTime? SessionDate { get; set; }
        public int JobId { get; set; }
        public string JobNo { get; set; }
        public string SubJobOf { get; set; }
        public string JobName { get; set; }
        public string JobDescription { get; set; }
        public string JobContact { get; set; }
        public double PercentCompleted { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public string JobManager { get; set; }
        public string LinkedCustomer { get; set; }
        public bool JobStatus { get; set; }
        public bool Reimbursable { get; set; }
        public bool IsHeader { get; set; }
        public string Name { get; set; }
        public string Currency { get; set; }
        public string Description { get; set; }
        public string TaxCode { get; set; }
        public decimal TaxAmount { get; set; }
        public string InvPONo { get; set; }
        public int? TermsId { get; set; }
        public string Terms { get; set; }
        public string Comments { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? PromisedDate { get; set; }
        public string Salesperson { get; set; }
        public DateTime? ReconciledDate { get; set; }
        public int LineNumber { get; set; }
        public bool IsConsolidated { get; set; }
        /// <summary>
        /// Set separately from the plain Amount, so nothing here keeps the two equal.
        /// </summary>
        public IAmount AmountValue { get; set; }
        public int? ForeignCurrencyId { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common.IRptCurrency CurrencyType { get; set; }
        public string FormattedAcctNumBE { get; set; }
        public string AcctNameBE { get; set; }
        /// <summary>
        /// Kept separate from IsCredit and has no effect on Debit or Credit.
        /// </summary>
        public bool IsCreditBE { get; set; }
        public int UserId { get; set; }
        public int Id { get; set; }
    }
}
