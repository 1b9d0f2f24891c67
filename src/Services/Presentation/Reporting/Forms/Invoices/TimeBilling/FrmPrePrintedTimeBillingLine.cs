/*
 * Holds one time-billing row for a pre-printed invoice layout as plain settable properties. It
 * implements the same line interface that FrmTimeBillingInvoiceHeader stores, so its instances can
 * be placed in that header's line sequence.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.TimeBilling
{
    [Serializable]
    public class FrmPrePrintedTimeBillingLine : IFrmTimeBillingInvoiceLines
    {
        /// <summary>
        /// LineNumber and Id are independent integers, and nothing here ties them together or keeps
        /// either unique.
        /// </summary>
        public int LineNumber { get; set; }

        public string Description_BackOrderedLabel { get; set; }

        public decimal? IncAmountForeign { get; set; }

        public decimal? ExAmount { get; set; }

        public decimal? ExAmountForeign { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public decimal? ExRate { get; set; }

        public decimal? IncAmount { get; set; }

        public decimal? IncRate { get; set; }

        public decimal? IncFreight { get; set; }

        public string JobName { get; set; }

        public string JobNumber { get; set; }

        public string JobDescription { get; set; }

        public decimal? LineTax { get; set; }

        public string MyActivityNo { get; set; }

        public decimal? Qty_Units { get; set; }

        public DateTime? ReferenceDate { get; set; }

        public string TaxCode { get; set; }

        public string Unit { get; set; }

        public int Id { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Being a non-nullable enum, LineType reads as the enum's zero value until it is assigned.
        /// </summary>
        public InvLineType LineType { get; set; }
    }
}
