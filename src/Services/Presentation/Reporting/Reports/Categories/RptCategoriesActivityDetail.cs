/*
 * Holds one row of a category activity detail report as plain auto-properties with no logic,
 * joining account, category, transaction, job, card and currency columns into one serializable
 * record. Nullable members let a column stay empty rather than zero. The non-nullable ones, such
 * as Id, Is13Period, EventType, IsActiveState and UserId, read as 0 or false when never set.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Categories
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
    using System;

    [Serializable]
    public class RptCategoriesActivityDetail : IRptCategoriesActivityDetail
    {
        public int Id { get; set; }

        public int? AccountId { get; set; }

        public int? CategoryID { get; set; }

        /// <summary>
        /// Nullable, so an unset flag reads as null rather than false. IsActiveState below is a
        /// separate non-nullable flag, and neither is derived from the other.
        /// </summary>
        public bool? IsActive { get; set; }

        public bool? IsTrackingReimbursements { get; set; }

        public bool Is13Period { get; set; }

        public string AccountName { get; set; }

        /// <summary>
        /// Declared as short here, while the balance sheet and general ledger summary rows hold
        /// AccountType as int, so copying an int value into this one needs an explicit cast.
        /// </summary>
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
        /// Debit and Credit are separate nullable amounts. Under lifted decimal arithmetic, a null
        /// operand makes the result null, so null + 5m gives null; a total that should count a
        /// missing side as zero has to coalesce it first.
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

        public string InvoicesOrPO { get; set; }

        public string Terms { get; set; }

        public string Comments { get; set; }

        public string Salesman { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? PromisedDate { get; set; }

        public DateTime? ReconciledDate { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public string ForeignCurrencyCode { get; set; }

        /// <summary>
        /// Held through an interface, so if the row is serialized by a formatter that honours
        /// [Serializable], the assigned object must be serializable too or serialization fails.
        /// </summary>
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
