/*
 * Holds one line of a pre-printed item invoice for reporting, exposed through
 * IFrmItemInvoiceLines. It keeps local and foreign amounts, prices and line tax side by side with
 * job, item and custom field text. It has only auto-properties, so nothing here derives one figure
 * from another or checks that they agree.
 */
using System;


using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;

using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Item
{
  /// <summary>
  /// Binary serialization walks the whole object graph, so whatever object is assigned to Item must
  /// itself be serializable or serializing the line fails.
  /// </summary>
  [Serializable]
	public class FrmPrePrintedItemLineInvoice:IFrmItemInvoiceLines
	{
		public int Id { get; set; }
		public int BusinessEventId { get; set; }
		public string LocationName { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// Nullable like the other figures, so a missing value stays distinct from zero.
		/// </summary>
		public decimal? DiscPercentage { get; set; }
		public decimal? ExAmount { get; set; }
		public decimal? ExAmountForeign { get; set; }
		public decimal? ExPrice { get; set; }
		public decimal? ExPriceForeign { get; set; }
		public decimal? IncAmount { get; set; }
		public decimal? IncPrice { get; set; }
		public decimal? IncAmountForeign { get; set; }
		public decimal? IncPriceForeign { get; set; }
		public string ItemCustomField1 { get; set; }
		public string ItemCustomField2 { get; set; }
		public string ItemCustomField3 { get; set; }
		public string ItemCustomList1 { get; set; }
		public string ItemCustomList2 { get; set; }
		public string ItemCustomList3 { get; set; }
		public string ItemDescription { get; set; }
		public string JobDescription { get; set; }
		public string JobName { get; set; }
		public string JobNumber { get; set; }
		public string TaxCode { get; set; }
		public decimal? LineTax { get; set; }
		public decimal? LineTaxForeign { get; set; }
		public string MyItemNo { get; set; }
		public decimal? Qty_Units { get; set; }
		public string Unit { get; set; }
		public decimal? Inv_Qty_Units { get; set; }
		public string ItemNo { get; set; }
		public string PackingItemNo { get; set; }
		public int LineNumber { get; set; }
		public InvLineType LineType { get; set; }
		public int? ForeignCurrencyId { get; set; }
		public IRptItemSummary Item { get; set; }
	}
}
