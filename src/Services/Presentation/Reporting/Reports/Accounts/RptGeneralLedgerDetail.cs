/*
 * Holds one line of a general ledger detail report. The line is built around an IAmount that the
 * constructors always set, with Debit and Credit derived from it and IsCredit. Source is derived
 * from a JournalType code, and JobId comes from the attached job. HasActivity and JournalType
 * start at non-default values through field initializers. Account, job and category come in as
 * interface-typed objects.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptGeneralLedgerDetail : IRptGeneralLedgerDetail, ILookupKey
    {
        /// <summary>
        /// Chains to the amount constructor with zero, so a new line has a non-null Amount of 0.
        /// </summary>
        public RptGeneralLedgerDetail() : this(decimal.Zero)
        {
        }

        public RptGeneralLedgerDetail(decimal amount)
        {
            Amount = new AmountValue(amount);
        }
        
        public int JournalTransactionId { get; set; }
        public int BusinessEventId { get; set; }
        public int AccountId { get; set; }
        /// <summary>
        /// Starts true, so a line counts as having activity unless a caller clears it.
        /// </summary>
        private bool _HasActivity = true;
        public bool HasActivity
        {
            get { return _HasActivity; }
            set { _HasActivity = value; }
        }
        public IRptAccountCustom Account { get; set; }
        public IRptJob Job { get; set; }
        public IRptCategorySummary Category { get; set; }
        public string IdNumber { get; set; }
        public bool IsSystem { get; set; }
        /// <summary>
        /// -1 means no journal type; Source depends on this.
        /// </summary>
        private int _JournalType = -1;
        public int JournalType
        {
            get { return _JournalType; }
            set { _JournalType = value; }
        }
        /// <summary>
        /// For -1 the result is an empty string; any other value is cast to SourceJournalTypes and
        /// named, and enum ToString gives the digits when the value matches no defined member.
        /// </summary>
        public string Source { get { return _JournalType == -1 ? string.Empty : ((SourceJournalTypes)_JournalType).ToString(); } }
        public DateTime Date { get; set; }
        public string Memo { get; set; }
        public bool IsCredit { get; set; }
        public IAmount Amount { get; set; }
        public bool IsP13 { get; set; }
        
        /// <summary>
        /// Null when the line is a credit or when Amount was set to null; otherwise the amount's
        /// value, for example 80.00.
        /// </summary>
        public decimal? Debit { get { return IsCredit || Amount == null ? (decimal?)null : Amount.Value; } }
        /// <summary>
        /// Shows the amount only for credit lines with a non-null Amount, so at most one of Debit
        /// and Credit has a value.
        /// </summary>
        public decimal? Credit { get { return IsCredit && Amount != null ? Amount.Value : (decimal?)null; } }
        /// <summary>
        /// Read from Job, so it is null whenever no job is attached.
        /// </summary>
        public int? JobId { get { return Job == null ? (int?)null : Job.Id; } }
        public decimal? NetActivity { get; set; }
        public decimal BeginningBalance { get; set; }
        public decimal EndingBalance { get; set; }
        public string CardName { get; set; }
        public string AllocationMemo { get; set; }
        public string JournalTransaction_ForeignCurrencyCode { get; set; }
        public int Id { get; set; }
        public BusinessEventOfType? BusinessEventType { get; set; }
        public int? WindowId { get; set; }
        public string Payee { get; set; }
    }
}
