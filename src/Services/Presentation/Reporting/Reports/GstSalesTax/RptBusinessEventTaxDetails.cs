/*
 * Serializable report row with the tax details of one business event. It holds the event's date,
 * type, identifier, amounts, rate, and the ids of its card, category, account and tax code. All
 * properties are plain settable values without checks.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.API.Entities;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptBusinessEventTaxDetails : IRptBusinessEventTaxDetails
    {
        public int Id { get; set; }

        public DateTime? Date { get; set; }

        public BusinessEventType EventType { get; set; }

        public string Identifer { get; set; }

        public decimal? Amount { get; set; }

        public decimal? TaxAmount { get; set; }

        public bool IsCollected { get; set; }

        /// <summary>
        /// Rate is a double, while Amount and TaxAmount are nullable decimals. Any arithmetic that
        /// mixes them needs an explicit conversion.
        /// </summary>
        public double? Rate { get; set; }

        public string InvoicePurchaseOrderNumber { get; set; }

        public string Memo { get; set; }

        public int? CardId { get; set; }

        public int? CategoryId { get; set; }

        public int? AccountId { get; set; }

        public int? TaxCodeId { get; set; }

        public TaxCodeType TaxCodeType { get; set; }
    }
}
