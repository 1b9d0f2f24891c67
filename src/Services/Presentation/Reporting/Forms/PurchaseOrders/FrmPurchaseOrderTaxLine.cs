/*
 * Carries one tax-code total row for a purchase order form, much like the invoice tax line but
 * with its base amount named PurchasesValue.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    [Serializable]
    public class FrmPurchaseOrderTaxLine : IFrmPurchaseOrderTaxLine
    {
        public string TaxCodeDescription { get; set; }

        public string TaxCodeImportConsolidated { get; set; }

        /// <summary>
        /// A double, unlike the decimal totals beside it, so mixing them needs an explicit
        /// conversion.
        /// </summary>
        public double? TaxRate { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public decimal? TaxTotal { get; set; }

        public decimal? TaxTotalForeign { get; set; }

        public decimal? PurchasesValue { get; set; }

        public decimal? PurchasesValueForeign { get; set; }

        public short? TaxCodeType { get; set; }

        public int Id { get; set; }
    }
}
