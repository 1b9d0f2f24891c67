/*
 * A session journal line flattens its event, account, job and payee details onto one read-only
 * row. Debit and Credit are plain decimals here, unlike the nullable pairs on the other journal
 * rows.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One journal line entered in a session.
    /// </summary>
    public interface IRptSession
    {
        int Id { get; }

        int? BusinessEventId { get; }

        int BusinessEventType { get; }

        /// <summary>
        /// BusinessEventId and AccountId are nullable, so a line can come without an event id or an
        /// account id.
        /// </summary>
        int? AccountId { get; }

        int JournalTransactionId { get; }

        int JournalType { get; }

        string EventId { get; }

        DateTime DateOccured { get; }

        string Description { get; }

        string JobIdentifier { get; }

        int AccountType { get; }

        string Identifier { get; }

        string AccountName { get; }

        decimal Debit { get; }

        decimal Credit { get; }

        string SubJobOf { get; }

        string JobName { get; }

        string JobDescription { get; }

        string JobContact { get; }

        double PercentCompleted { get; }

        DateTime? StartDate { get; }

        DateTime? FinishDate { get; }

        string JobManager { get; }

        string LinkedCustomer { get; }

        bool JobStatus { get; }

        bool Reimbursable { get; }

        /// <summary>
        /// UserId, SessionDate and ReconciledDate are nullable and need HasValue checks before use.
        /// </summary>
        int? UserId { get; }

        DateTime? SessionDate { get; }

        DateTime? ReconciledDate { get; }

        string Memo { get; }

        string Name { get; }

        string Payee { get; }

        string AllocationMemo { get; }

        int JournalLineId { get; }
    }
}
