/*
 * Carries per-tax-code totals for an invoice form, plus a separate small key that pairs a tax
 * transaction with its code.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices
{
    [Serializable]
    public class FrmInvoiceTaxLine : IFrmInvoiceTaxLine
    {
        public int Id { get; set; }

        public int BusinessEventId { get; set; }

        public string TaxCodeDescription { get; set; }

        public string TaxCodeImportConsolidated { get; set; }

        /// <summary>
        /// The rate is a double while the totals beside it are decimals, so arithmetic mixing them
        /// needs an explicit conversion.
        /// </summary>
        public double? TaxRate { get; set; }

        public decimal? TaxTotal { get; set; }

        public decimal? TaxTotalForeign { get; set; }

        public decimal? SalesValue { get; set; }

        public decimal? SalesValueForeign { get; set; }

        public short? TaxCodeType { get; set; }

        public int? ForeignCurrencyId { get; set; }
    }

    /// <summary>
    /// Pairs an integer tax transaction id with a code string and implements no interface.
    /// </summary>
    [Serializable]
    public class FrmInvoiceLineId
    {
        public int TaxTransactionId { get; set; }

        public string TaxCode { get; set; }
    }
}
