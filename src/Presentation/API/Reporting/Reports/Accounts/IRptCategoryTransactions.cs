/*
 * Holds one report row as read-only fields, with the category, business event, account, job, card,
 * tax, terms and currency details all flattened onto that single row, so a report that lists many
 * lines of one category repeats the category and job fields on each of them.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One journal line of a category, with its event, account, job and card.
    /// </summary>
    public interface IRptCategoryTransactions
    {
        int CategoryId { get; }

        string CategoryNumber { get; }

        string CategoryName { get; }

        int BusEventId { get; }

        /// <summary>
        /// CardRecId is nullable, so readers must check HasValue before using it to look up a card.
        /// </summary>
        int? CardRecId { get; }

        string EventId { get; }

        int EventType { get; }

        /// <summary>
        /// BusAccountId and TaxTransactionId are nullable as well, and need the same null checks.
        /// </summary>
        int? BusAccountId { get; }

        int? TaxTransactionId { get; }

        string FormattedAccountNumber { get; }

        int AcctNumber { get; }

        short AcctType { get; }

        int JournalType { get; }

        string Source { get; }

        DateTime DateOccurred { get; }

        bool Is13Period { get; }

        string Memo { get; }

        bool IsCredit { get; }

        decimal Amount { get; }

        /// <summary>
        /// Debit and Credit are nullable decimals, while Amount and IsCredit are not.
        /// Enumerable.Sum over decimal? skips nulls, but arithmetic such as Debit - Credit gives
        /// null when either side is null.
        /// </summary>
        decimal? Debit { get; }

        decimal? Credit { get; }

        string AccountName { get; }

        string AllocationMemo { get; }

        string Identifier { get; }

        DateTime? SessionDate { get; }

        int JobId { get; }

        string JobNo { get; }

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

        bool IsHeader { get; }

        string Name { get; }

        string Currency { get; }

        string Description { get; }

        string TaxCode { get; }

        decimal TaxAmount { get; }

        string InvPONo { get; }

        int? TermsId { get; }

        string Terms { get; }

        string Comments { get; }

        DateTime? DueDate { get; }

        DateTime? PromisedDate { get; }

        string Salesperson { get; }

        DateTime? ReconciledDate { get; }

        int LineNumber { get; }

        bool IsConsolidated { get; }

        /// <summary>
        /// AmountValue sits beside the plain decimal Amount as a separate property. Code that
        /// changes how one of them is filled must keep the other matching.
        /// </summary>
        IAmount AmountValue { get; }

        int? ForeignCurrencyId { get; }

        string ForeignCurrencyCode { get; }

        VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common.IRptCurrency CurrencyType { get; }

        /// <summary>
        /// The BE-suffixed fields form a second account number, name and credit flag next to
        /// FormattedAccountNumber, AccountName and IsCredit.
        /// </summary>
        string FormattedAcctNumBE { get; }

        string AcctNameBE { get; }

        bool IsCreditBE { get; }

        /// <summary>
        /// UserId is a plain int here, unlike the nullable UserId of IRptSession.
        /// </summary>
        int UserId { get; }
    }
}
