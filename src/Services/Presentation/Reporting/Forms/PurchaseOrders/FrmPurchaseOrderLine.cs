/*
 * Base line for purchase order forms, holding the description, job, amount and tax columns that
 * the item, professional and service line classes all inherit.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    [Serializable]
    public class FrmPurchaseOrderLine : IFrmPurchaseOrderLine
    {
        public string Description { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public decimal? ExAmount { get; set; }

        public decimal? ExAmountForeign { get; set; }

        public decimal? IncAmount { get; set; }

        public decimal? IncAmountForeign { get; set; }

        public string JobDescription { get; set; }

        public string JobName { get; set; }

        public string JobNumber { get; set; }


        public decimal? LineTax { get; set; }

        public decimal? LineTaxForeign { get; set; }

        public string TaxCode { get; set; }

        /// <summary>
        /// LineNumber and Id are independent integers, and nothing here keeps either unique.
        /// </summary>
        public int LineNumber { get; set; }

        /// <summary>
        /// A non-nullable enum, so it reads as the enum's zero value until assigned.
        /// </summary>
        public PurchaseLineType LineType { get; set; }

        public int Id { get; set; }
    }
}
