/*
 * Holds one purchase, payment or purchase order to review for taxable payments reporting, as
 * settable values.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A purchase, payment or purchase order to review for taxable payments reporting.
    /// </summary>
    public class ReportableTransactionsSummary : IReportableTransactionsSummary
    {
        public int Id { get; set; }

        public ReportableTransactionType TransactionType { get; set; }

        public int CardId { get; set; }

        public string CardName { get; set; }

        public string Number { get; set; }

        public DateTime DateOccurred { get; set; }

        public string Memo { get; set; }

        /// <summary>
        /// Amount can be null, but AppliedAmount cannot; PurchaseRegisterSummary.GetBillStatus
        /// takes the same pair and reports Open when the amount is null.
        /// </summary>
        public decimal? Amount { get; set; }

        public decimal AppliedAmount { get; set; }

        public PurchaseRegisterStatus Status { get; set; }

        /// <summary>
        /// Three states: true, false, or null when unset.
        /// </summary>
        public bool? TaxablePaymentsReporting { get; set; }
    }
}
