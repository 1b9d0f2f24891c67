/*
 * Serializable report row for one transaction line in a tax code exceptions report. It holds the
 * line's default and entered tax codes side by side, together with the event, card, account,
 * identification numbers and sale or purchase details. All members are plain settable properties.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptTaxCodeExceptions: IRptTaxCodeExceptions
    {
        public int Id { get; set; }

        public int EventId { get; set; }

        /// <summary>
        /// EventType and JournalType are raw ints here rather than enums, so their values pass
        /// through unchecked.
        /// </summary>
        public int EventType { get; set; }

        public DateTime Date { get; set; }

        public string IdNumber { get; set; }

        public string Name { get; set; }

        public string AccountName { get; set; }

        public string DefaultCode { get; set; }

        public string EnteredCode { get; set; }

        public decimal Amount { get; set; }

        public string Memo { get; set; }

        public string AccountNumber { get; set; }

        public string ABN { get; set; }

        public string ABN_Branch { get; set; }

        public string GST_ID { get; set; }

        public bool IsP13 { get; set; }

        public int JournalType { get; set; }

        public string Source { get; set; }

        /// <summary>
        /// WindowId and the related-record ids are nullable, so a line may lack any of them. Date,
        /// Amount and LineNumber always carry a value.
        /// </summary>
        public int? WindowId { get; set; }

        public int LineNumber { get; set; }

        public string ReferenceForCard { get; set; }

        public SalePurchaseReportStatus Status { get; set; }

        public DateTime? PromisedDate { get; set; }

        public int? SalesPersonId { get; set; }

        public int? ReferralSourceId { get; set; }

        public int? CategoryId { get; set; }

        public int? ShippingMethodId { get; set; }

        public int? CardId { get; set; }

        public int? AccountId { get; set; }
    }
}
