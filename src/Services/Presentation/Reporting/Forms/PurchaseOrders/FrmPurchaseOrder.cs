/*
 * Describes a purchase order as a flat serializable record with a smaller set of identity,
 * currency and total fields. It stands apart from FrmPurchaseOrderHeader rather than deriving from
 * it.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    [Serializable]
    public class FrmPurchaseOrder : IFrmPurchaseOrder
    {
        public string PurchaseType { get; set; }
        public string InvNumber { get; set; }

        public string SupplyInvNumber { get; set; }

        public string Category { get; set; }

        /// <summary>
        /// Unlike the header classes, which keep CardID as a string, this record holds the card as
        /// an optional integer.
        /// </summary>
        public int? CardId { get; set; }

        public DateTime? Date { get; set; }

        public string Memo { get; set; }

        public string Comment { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public string ForeignCurrencyCode { get; set; }

        /// <summary>
        /// The two rates are independent settable values, and nothing here checks that one is the
        /// reciprocal of the other.
        /// </summary>
        public decimal? ForeignToLocalExchangeRate { get; set; }

        public decimal? LocalToForeignExchangeRate { get; set; }

        public decimal? Applied { get; set; }

        public decimal? AppliedForeign { get; set; }

        public decimal? Balance { get; set; }

        public decimal? BalanceForeign { get; set; }

        public decimal? Tax { get; set; }

        public decimal? TaxForeign { get; set; }

        public decimal? Total { get; set; }

        public decimal? TotalForeign { get; set; }

        public DateTime? ShipDate { get; set; }

        public string ShipVia { get; set; }

        /// <summary>
        /// Typed as an interface, so serializing this record needs a serializable object in Term at
        /// runtime.
        /// </summary>
        public IRptTerm Term { get; set; }
    }
}
