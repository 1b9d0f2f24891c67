/*
 * A payroll liabilities row joins an account, with its accrued payroll amount and balance, to one
 * journal entry typed by SourceJournalTypes, all read-only.
 */
using System;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A line of the payroll liabilities reconciliation.
    /// </summary>
    public interface IRptPayrollLiabilitiesReconciliation
    {
        int AcctId { get; }

        string AcctNumber { get; }

        string AcctName { get; }

        decimal? AccruedPayrollAmt { get; }

        decimal? AcctBalance { get; }

        int JournalId { get; }

        string JournalDesc { get; }

        SourceJournalTypes JournalType { get; }

        DateTime? JournalDate { get; }

        string EventMemo { get; }

        decimal? TransAmt { get; }

        /// <summary>
        /// TransAmt is nullable while IsCreditAmt is a plain bool, so the flag has a value even
        /// when there is no amount.
        /// </summary>
        bool IsCreditAmt { get; }

        string JobNumber { get; }

        int? EventId { get; }

        int? EventType { get; }

        bool IsAdjustment { get; }
    }
}
