/*
 * Holds one line of a sale for export: record ids, number, status, layout, customer, line account
 * and amount, cached and applied totals, tax, inclusive flag, activity and freight.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One line of a sale invoice, order or quote as the export writes it.
    /// </summary>
    public class SaleDetail : ISaleDetail
    {
        /// <summary>
        /// The record ids are nullable, so a line can carry a SaleNumber with no EventRecordId.
        /// </summary>
        public int? EventRecordId { get; set; }

        public string SaleNumber { get; set; }

        public string SaleStatus { get; set; }

        /// <summary>
        /// SaleLayout is nullable here, while PurchaseDetail.PurchaseLayout is a plain int.
        /// </summary>
        public int? SaleLayout { get; set; }

        public DateTime DateOccurred { get; set; }

        public int? CardRecordId { get; set; }

        public string CustomerName { get; set; }

        public string CustomerPONumber { get; set; }

        public string Description { get; set; }

        public string AccountId { get; set; }

        public decimal Amount { get; set; }

        public string JobId { get; set; }

        public decimal CachedAmount { get; set; }

        public decimal CachedTaxAmount { get; set; }

        public decimal AppliedAmount { get; set; }

        /// <summary>
        /// Nullable, so a missing tax amount differs from zero, while CachedTaxAmount beside it is
        /// non-nullable.
        /// </summary>
        public decimal? EffectiveTaxAmount { get; set; }

        /// <summary>
        /// The inclusive flag is held as a string.
        /// </summary>
        public string Inclusive { get; set; }

        public string ActivityId { get; set; }

        public decimal FreightAmount { get; set; }

        public decimal FreightTaxAmount { get; set; }

        /// <summary>
        /// The freight amounts are non-nullable decimals, but the freight tax code id can be null.
        /// </summary>
        public int? FreightTaxCodeId { get; set; }
    }
}
