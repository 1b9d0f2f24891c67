/*
 * A general ledger detail line is read-only and nests its account, job and category as report
 * interfaces of their own. It carries a beginning balance, an ending balance and a nullable net
 * activity on the line itself.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One journal line of the general ledger detail.
    /// </summary>
    public interface IRptGeneralLedgerDetail
    {
        int JournalTransactionId { get; }

        int BusinessEventId { get; }

        int AccountId { get; }

        bool HasActivity { get; }

        IRptAccountCustom Account { get; }

        IRptJob Job { get; }

        IRptCategorySummary Category { get; }

        string IdNumber { get; }

        bool IsSystem { get; }

        int JournalType { get; }

        string Source { get; }

        DateTime Date { get; }

        string Memo { get; }

        bool IsCredit { get; }

        IAmount Amount { get; }

        bool IsP13 { get; }

        decimal? Debit { get; }

        decimal? Credit { get; }

        /// <summary>
        /// JobId is nullable, so a line may carry no job id even though a Job property sits beside
        /// it.
        /// </summary>
        int? JobId { get; }

        decimal? NetActivity { get; }

        decimal BeginningBalance { get; }

        decimal EndingBalance { get; }

        string CardName { get; }

        string AllocationMemo { get; }

        string JournalTransaction_ForeignCurrencyCode { get; }

        /// <summary>
        /// BusinessEventType is a nullable BusinessEventOfType, so a switch over it needs a case
        /// for null.
        /// </summary>
        BusinessEventOfType? BusinessEventType { get; }

        int? WindowId { get; }

        string Payee { get; }
    }
}
