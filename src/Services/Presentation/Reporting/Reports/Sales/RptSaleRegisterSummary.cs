/*
 * Holds a sale register row whose setters are internal, so only code in the same assembly can fill
 * it. The static GetInvoiceStatus helper compares an amount with the amount applied and turns the
 * result into a SaleRegisterStatus.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptSaleRegisterSummary : IRptSaleRegisterSummary
	{
		public int Id { get; internal set; }
		public string EventId { get; internal set; }
		public string CustomerName { get; internal set; }

		public IAmount Amount
		{
			get { return null; }
		}

		public DateTime DateOccurred { get; internal set; }
		public bool DateOccurredIsPeriod13 { get; internal set; }
		public decimal BalanceDue { get; internal set; }
		public decimal AppliedAmount { get; internal set; }
		public DateTime? DateClosed { get; internal set; }
		public DateTime? PromisedDate { get; internal set; }
		public SaleRegisterStatus Status { get; internal set; }
		public int? CardId { get; internal set; }
		public string Memo { get; internal set; }
		public SaleRegisterType SaleType { get; internal set; }
		public string CustomerPurchaseOrderIdentifier { get; internal set; }

		/// <summary>
		/// Examples: an amount of 100 with 40 applied gives PartiallyPaid; 100 with 100 applied
		/// gives FullyPaid; 100 with 120 applied gives MemoAmountExceeded; a null amount gives
		/// NotApplicable.
		/// </summary>
		internal static SaleRegisterStatus GetInvoiceStatus(decimal? amount, decimal appliedAmount)
		{
			// Checked first, so the comparisons below always see a non-null amount.
			if (amount == null) return SaleRegisterStatus.NotApplicable;
			if (amount > appliedAmount) return SaleRegisterStatus.PartiallyPaid;
			if (amount == appliedAmount) return SaleRegisterStatus.FullyPaid;
			// Reached only when the amount is below appliedAmount, so this line yields
			// MemoAmountExceeded.
			return amount < appliedAmount ? SaleRegisterStatus.MemoAmountExceeded : SaleRegisterStatus.NotApplicable;
		}
	}
}
