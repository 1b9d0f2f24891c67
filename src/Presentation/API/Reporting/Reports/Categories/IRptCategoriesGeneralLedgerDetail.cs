/*
 * Describes one journal line of the categories general ledger detail report as read-only values:
 * the account and category posted to, a beginning balance, the event and its source, debit, credit
 * and tax amounts, the job allocation, and sale or purchase details. It has every member of
 * IRptCategoriesActivityDetail with the same type, and adds BeginningBalance, TaxCode and
 * TaxAmount.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories
{
    /// <summary>
    /// One journal line of the categories general ledger detail.
    /// </summary>
    public interface IRptCategoriesGeneralLedgerDetail
    {
        int Id { get; }

        int? AccountId { get; }

        int? CategoryID { get; }

        /// <summary>
        /// A plain decimal, while Debit and Credit are nullable. A running balance of 100 plus a
        /// Debit of 25 minus a null Credit gives 125 only if the null is read as 0; with decimal?
        /// arithmetic the result is null.
        /// </summary>
        decimal BeginningBalance { get; }

        bool? IsActive { get; }

        bool? IsTrackingReimbursements { get; }

        bool Is13Period { get; }

        string AccountName { get; }

        short AccountType { get; }

        string AccountIdentifier { get; }

        string CategoryDescription { get; }

        string CategoryName { get; }

        string CategoryNumber { get; }

        int EventType { get; }

        string Identifier { get; }

        string Source { get; }

        DateTime? Date { get; }

        string Memo { get; }

        string AllocationMemo { get; }

        decimal? Debit { get; }

        decimal? Credit { get; }

        string JobIdentifier { get; }

        string SubJobIdentifier { get; }

        string JobName { get; }

        string JobDescription { get; }

        string JobContact { get; }

        double? PercentageComplete { get; }

        DateTime? StartDate { get; }

        DateTime? FinishDate { get; }

        string JobManager { get; }

        string LinkedCustomer { get; }

        bool? JobStatus { get; }

        string CardName { get; }

        string Currency { get; }

        string Description { get; }

        string TaxCode { get; }

        decimal TaxAmount { get; }

        string InvoicesOrPO { get; }

        string Terms { get; }

        string Comments { get; }

        string Salesman { get; }

        DateTime? DueDate { get; }

        DateTime? PromisedDate { get; }

        DateTime? ReconciledDate { get; }

        int? ForeignCurrencyId { get; }

        string ForeignCurrencyCode { get; }

        /// <summary>
        /// Holds the IRptCurrency record, whose Id is 0 for the local currency, beside the plain
        /// Currency and ForeignCurrencyCode strings.
        /// </summary>
        IRptCurrency CurrencyType { get; }

        bool IsActiveState { get; }

        DateTime? SessionDate { get; }

        int? JournalType { get; }

        int? CardId { get; }

        int? JobId { get; }

        int? BusinessEventID { get; }

        int UserId { get; }
    }
}
