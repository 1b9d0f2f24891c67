/*
 * Serializable data row for the session report. It combines a journal line's account, debit and
 * credit amounts with the business event, the job details and the session and reconciliation data.
 * Every member is a plain settable property with no derivation. Unlike the accrual row, it holds
 * debit and credit as two separate decimals, not one amount with a credit flag.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptSession : IRptSession
    {
        #region Public Properties

        public int Id { get; set; }

        /// <summary>
        /// Nullable, unlike JournalTransactionId, so a row may carry no business event.
        /// </summary>
        public int? BusinessEventId { get; set; }

        public int BusinessEventType { get; set; }

        public int? AccountId { get; set; }

        public int JournalTransactionId { get; set; }

        /// <summary>
        /// Kept as a raw int; no Source name is derived here.
        /// </summary>
        public int JournalType { get; set; }

        public string EventId { get; set; }

        /// <summary>
        /// The name keeps its spelling; bindings by name must match it exactly.
        /// </summary>
        public DateTime DateOccured { get; set; }

        public string Description { get; set; }

        public string JobIdentifier { get; set; }

        public int AccountType { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }

        /// <summary>
        /// Non-nullable, so a side with no amount holds zero instead of null.
        /// </summary>
        public decimal Debit { get; set; }

        public decimal Credit { get; set; }

        public string SubJobOf { get; set; }

        public string JobName { get; set; }

        public string JobDescription { get; set; }

        public string JobContact { get; set; }

        public double PercentCompleted { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? FinishDate { get; set; }

        public string JobManager { get; set; }

        public string LinkedCustomer { get; set; }

        /// <summary>
        /// A plain bool; the code sets no mapping between it and any status values.
        /// </summary>
        public bool JobStatus { get; set; }

        public bool Reimbursable { get; set; }

        public int? UserId { get; set; }

        public DateTime? SessionDate { get; set; }

        public DateTime? ReconciledDate { get; set; }

        public string Memo { get; set; }

        public string Name { get; set; }

        public string Payee { get; set; }

        public string AllocationMemo { get; set; }

        /// <summary>
        /// Separate from Id, so a row carries both its own id and the journal line it came from.
        /// </summary>
        public int JournalLineId { get; set; }

        #endregion
    }
}
