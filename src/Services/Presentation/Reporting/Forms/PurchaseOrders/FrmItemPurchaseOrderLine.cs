/*
 * Extends the common purchase order line with item pricing, item custom fields, location and
 * quantity columns, so it carries both the inherited amounts and these item-specific values.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    [Serializable]
    public class FrmItemPurchaseOrderLine : FrmPurchaseOrderLine, IFrmItemPurchaseOrderLine
    {
        /// <summary>
        /// Prices follow the same local and Foreign pairing as the inherited amounts, and none is
        /// derived from another here.
        /// </summary>
        public decimal? DiscPercentage { get; set; }

        public decimal? ExPrice { get; set; }

        public decimal? ExPriceForeign { get; set; }

        public decimal? IncPrice { get; set; }

        public decimal? IncPriceForeign { get; set; }

        public string ItemCustomField1 { get; set; }

        public string ItemCustomField2 { get; set; }

        public string ItemCustomField3 { get; set; }

        public string ItemCustomList1 { get; set; }

        public string ItemCustomList2 { get; set; }

        public string ItemCustomList3 { get; set; }

        public string ItemDescription { get; set; }

        public string LocationId { get; set; }

        public string LocationName { get; set; }

        public decimal? ReceivedQty { get; set; }

        public string SupplierItemNo { get; set; }

        public string MyItemNo { get; set; }

        public decimal? QtyUnits { get; set; }

        public string Unit { get; set; }

        /// <summary>
        /// RecordId is held apart from the inherited Id and, as a non-nullable int, reads as zero
        /// until set.
        /// </summary>
        public int RecordId { get; set; }
    }
}
