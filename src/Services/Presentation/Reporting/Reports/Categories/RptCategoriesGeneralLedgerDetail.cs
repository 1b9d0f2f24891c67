/*
 * Holds one row of a category general ledger detail report as plain settable properties, with no
 * logic or checks. Its columns match the category activity detail row, plus three more:
 * BeginningBalance, TaxCode and TaxAmount. Nullable members let a column stay empty, and the
 * non-nullable ones read as 0, false or null when never set.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Categories
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
    using System;

    [Serializable]
    public class RptCategoriesGeneralLedgerDetail : IRptCategoriesGeneralLedgerDetail
    {
        public int Id { get; set; }

        public int? AccountId { get; set; }

        public int? CategoryID { get; set; }

        /// <summary>
        /// Not nullable, unlike Debit and Credit, so an unset beginning balance reads as 0 and
        /// cannot be told apart from a real zero balance.
        /// </summary>
        public decimal BeginningBalance { get; set; }

        public bool? IsActive { get; set; }

        public bool? IsTrackingReimbursements { get; set; }

        public bool Is13Period { get; set; }

        public string AccountName { get; set; }

        public short AccountType { get; set; }

        public string AccountIdentifier { get; set; }

        public string CategoryDescription { get; set; }

        public string CategoryName { get; set; }

        public string CategoryNumber { get; set; }

        public int EventType { get; set; }

        public string Identifier { get; set; }

        public string Source { get; set; }

        public DateTime? Date { get; set; }

        public string Memo { get; set; }

        public string AllocationMemo { get; set; }

        /// <summary>
        /// Mixing this with the non-nullable balance lifts the whole expression to decimal?. For
        /// example, BeginningBalance 100 plus a null Debit minus Credit 20 gives null, not 80.
        /// </summary>
        public decimal? Debit { get; set; }

        public decimal? Credit { get; set; }

        public string JobIdentifier { get; set; }

        public string SubJobIdentifier { get; set; }

        public string JobName { get; set; }

        public string JobDescription { get; set; }

        public string JobContact { get; set; }

        public double? PercentageComplete { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? FinishDate { get; set; }

        public string JobManager { get; set; }

        public string LinkedCustomer { get; set; }

        public bool? JobStatus { get; set; }

        public string CardName { get; set; }

        public string Currency { get; set; }

        public string Description { get; set; }

        public string TaxCode { get; set; }

        /// <summary>
        /// Non-nullable while TaxCode is a string, so a row with no tax code still reports a
        /// TaxAmount of 0 when left unset.
        /// </summary>
        public decimal TaxAmount { get; set; }

        public string InvoicesOrPO { get; set; }

        public string Terms { get; set; }

        public string Comments { get; set; }

        public string Salesman { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? PromisedDate { get; set; }

        public DateTime? ReconciledDate { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public string ForeignCurrencyCode { get; set; }

        public IRptCurrency CurrencyType { get; set; }

        public bool IsActiveState { get; set; }

        public DateTime? SessionDate { get; set; }

        public int? JournalType { get; set; }

        public int? CardId { get; set; }

        public int? JobId { get; set; }

        public int? BusinessEventID { get; set; }

        public int UserId { get; set; }
    }
}
