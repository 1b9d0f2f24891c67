/*
 * Provides serializable journal report rows: a journal header and the transaction lines beneath
 * it. A line links back to its header through Journals, which only code in this assembly can set.
 * A line keeps both a raw decimal Amount and an IAmount AmountValue. Debit and Credit are computed
 * from IsCredit alone and always return AmountValue on one side and null on the other. Several
 * internal nullable properties feed non-nullable public ones, so null inputs become defaults.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TransactionJournals
{
    /// <summary>
    /// Is13Period is a bool here, while the line class stores it as an int.
    /// </summary>
    [Serializable]
    public class RptJournals : IRptJournals
    {
        #region Instance Properties

        public int Id { get; set; }

        public SourceJournalType JournalType
        {
            get; set;
        }

        /// <summary>
        /// A raw int, while JournalType uses the SourceJournalType enum.
        /// </summary>
        public int EventType { get; set; }

        public DateTime DateOccured { get; set; }

        public string Description { get; set; }

        public string Job { get; set; }

        public string Payee { get; set; }

        public string Memo { get; set; }

        public int? CardId { get; set; }

        public string CardName { get; set; }

        public bool Is13Period { get; set; }

        #endregion
    }
    [Serializable]
    public class RptTransactionJournal : IRptTransactionJournal
    {
        #region Implementation of ILookupKey

       
		public int Id { get; set; }

        #endregion

        #region Implementation of IRptTransactionJournal

        public int? BusinessEventId { get; set; }
        public int BusinessEventType { get; set; }
        public int? AccountId { get; set; }
        public int JournalTransactionId { get; set; }
        public int JournalType { get; set; }
        public string EventId { get; set; }
        public DateTime DateOccured { get; set; }
        public string Description { get; set; }
        public string Job { get; set; }
        public int AccountType { get; set; }
        public string Identifier { get; set; }
        public string AccountName { get; set; }
        /// <summary>
        /// Amount and AmountValue are set independently, and Debit and Credit read only AmountValue
        /// and IsCredit.
        /// </summary>
        public decimal Amount { get; set; }
        public bool IsCredit { get; set; }
        /// <summary>
        /// Internal, so only code in this assembly can set or read the job key.
        /// </summary>
        internal int? JobId { get; set; }
        public decimal TotalDebit { get; set; }
        public decimal TotalCredit { get; set; }
        public string SubJobOf { get; set; }
        public string JobName { get; set; }
        public string JobDescription { get; set; }
        public string JobContact { get; set; }
        public double PercentCompleted { get; set; }
        /// <summary>
        /// The getter never returns null, and setting null stores 0.0; for example, after setting
        /// null, reading it gives 0.0, not null.
        /// </summary>
        internal double? PercentCompletedNullable
        {
            get { return PercentCompleted; }
            set { PercentCompleted = value ?? default(double); }
        }
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public string JobManager { get; set; }
        public string LinkedCustomer { get; set; }
        public bool JobStatus { get; set; }
        /// <summary>
        /// Setting null stores false, so the getter never reports null.
        /// </summary>
        internal bool? JobStatusNullable
        {
            get { return JobStatus; }
            set { JobStatus = value ?? default(bool); }
        }
        public bool Reimbursable { get; set; }
        /// <summary>
        /// Setting null stores false, in the same way as JobStatusNullable.
        /// </summary>
        internal bool? ReimbursableNullable
        {
            get { return Reimbursable; }
            set { Reimbursable = value ?? default(bool); }
        }
        public int? UserId { get; set; }
        public DateTime? SessionDate { get; set; }
        public DateTime? ReconciledDate { get; set; }
        public string Memo { get; set; }
        public string Name { get; set; }
        public string Payee { get; set; }
        public string AllocationMemo { get; set; }
        public int? CategoryId { get; set; }
        public string CategoryNumber { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// An int here, unlike the bool on the header.
        /// </summary>
        public int Is13Period { get; set; }
        public int JournalLineId { get; set; }
        public int? WindowId { get; set; }
        public int? ForeignCurrencyId { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public string CurrencyCode { get; set; }
        public bool? IsHistorical { get; set; }
        /// <summary>
        /// Only code in this assembly can attach the line to its header.
        /// </summary>
        public IRptJournals Journals { get; internal set; }
        public IAmount AmountValue { get; set; }
        /// <summary>
        /// Example: with IsCredit false, Debit returns AmountValue and Credit returns null. Both
        /// are null when AmountValue is null, and the sign of Amount plays no part.
        /// </summary>
        public IAmount Debit
        {
            get
            {
                if (IsCredit)
                    return null;

                return AmountValue;
            }
        }

        /// <summary>
        /// Mirrors Debit, so at most one side ever returns a value.
        /// </summary>
        public IAmount Credit
        {
            get
            {
                if (IsCredit)
                    return AmountValue;

                return null;
            }
        }

        public IRptCurrency Currency { get; set; }

        #endregion
    }
}
