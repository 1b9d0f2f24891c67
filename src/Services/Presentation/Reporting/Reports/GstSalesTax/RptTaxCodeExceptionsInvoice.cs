/*
 * Serializable report row carrying a line's default and entered tax codes. Unlike the flat
 * exceptions row, it nests the account, the card tax summary and the currency as report objects
 * instead of copying their fields. All members are plain settable properties.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptTaxCodeExceptionsInvoice: IRptTaxCodeExceptionsInvoice
    {
        public int Id { get; set; }

        public int EventId { get; set; }

        public int EventType { get; set; }

        public DateTime Date { get; set; }

        public string IdNumber { get; set; }

        public IRptAccountCustom Account { get; set; }

        public IRptCardTaxSummary CardTaxSummary { get; set; }

        /// <summary>
        /// DefaultCode, DefaultAccountCode and DefaultItemCode are held separately from
        /// EnteredCode, and nothing in this class chooses between them.
        /// </summary>
        public string DefaultCode { get; set; }

        public string DefaultAccountCode { get; set; }

        public string DefaultItemCode { get; set; }

        public string EnteredCode { get; set; }

        public decimal Amount { get; set; }

        public string Memo { get; set; }

        public int JournalType { get; set; }

        public string Source { get; set; }

        public int? WindowId { get; set; }

        public int LineNumber { get; set; }

        public string ReferenceForCard { get; set; }

        public SalePurchaseReportStatus Status { get; set; }

        public DateTime? PromisedDate { get; set; }

        public int? SalesPersonId { get; set; }

        public int? ReferralSourceId { get; set; }

        public int? CategoryId { get; set; }

        public int? ShippingMethodId { get; set; }

        /// <summary>
        /// UseCardTaxCode is only a flag stored beside the card's tax code id and code; the row
        /// does not apply it itself.
        /// </summary>
        public bool UseCardTaxCode { get; set; }

        public int? CardTaxCodeId { get; set; }

        public string CardTaxCode { get; set; }

        /// <summary>
        /// The freight tax code and the foreign currency are optional, hence the nullable ids.
        /// Currency holds the currency object, and this class does not keep it in step with
        /// ForeignCurrencyId.
        /// </summary>
        public int? FreightTaxCodeId { get; set; }

        public string FreightTaxCode { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public IRptCurrency Currency { get; set; }
    }
}
