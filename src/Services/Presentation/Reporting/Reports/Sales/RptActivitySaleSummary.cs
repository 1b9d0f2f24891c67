/*
 * Builds the report summary of a sale from a business event, a sale order or a sale quote, each
 * mapped by its own constructor. All three chain to the constructor that fixes record id, event id
 * and date. Each then copies the customer, promise date, reference, shipping, category,
 * salesperson and referral ids, sets the applied and total amounts, and picks a status.
 * SaleAmount, Quantity, Amount, Type, Id and the resolved objects such as Customer are left for
 * the caller. The detail subclass reuses these constructors.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptActivitySaleSummary : IRptActivitySaleSummary
	{
		/// <summary>
		/// Lets the detail subclass's private constructor create an empty instance.
		/// </summary>
		protected RptActivitySaleSummary() { }

		public RptActivitySaleSummary(int recordId, string eventId, DateTime dateOccured)
		{
			this.RecordId = recordId;
			this.EventId = eventId;
			this.DateOccurred = dateOccured;
		}

		/// <summary>
		/// EventId receives the record's Description.
		/// </summary>
		public RptActivitySaleSummary(PFBusinessEvent evt)
			: this(evt.RecordID, evt.Description, evt.DateOccurred)
		{
			this.CustomerId = evt.CardId;
			// Applied is the applied amount less the allocated amount, in both plain and foreign
			// form. For example, 150 applied with 50 allocated gives 100.
			this.AppliedAmount = new AmountValue(
				evt.AppliedAmount.Value - evt.AllocatedAmount.Value,
				evt.AppliedAmountForeign - evt.AllocatedAmountForeign);
			// Total is the cached amount plus the cached tax, so it includes tax.
			this.TotalAmount = new AmountValue(
				evt.CachedAmount.Value + evt.CachedTaxAmount.Value, 
				evt.CachedAmountForeign + evt.CachedTaxAmountForeign);
			this.DatePromised = evt.PromisedDate;
			this.CustomerPONo = evt.ReferenceForCard;
			this.ShippingMethodId = evt.ShippingMethodId;
			this.CategoryId = evt.CategoryId;
			this.SalePersonId = evt.SalesPersonId;
			this.ReferralSourceId = evt.ReferralSourceId;
			// Compares TotalAmount.Value with AppliedAmount.Value: total 110 against applied 100
			// gives NotZero, 110 against 120 gives OverPaid, and equal values give Paid. The
			// status is set once here and does not follow later changes to either amount.
			this.Status = this.TotalAmount.Value > this.AppliedAmount.Value ? SaleReportStatus.NotZero : 
				this.TotalAmount.Value < this.AppliedAmount.Value ? SaleReportStatus.OverPaid : SaleReportStatus.Paid;
		}

		public RptActivitySaleSummary(PFSaleOrder evt)
			: this(evt.RecordID, evt.Description, evt.DateOccurred)
		{
			this.CustomerId = evt.CardId;
			// For an order, the applied value is the allocated amount alone.
			this.AppliedAmount = new AmountValue(evt.AllocatedAmount.Value, evt.AllocatedAmountForeign);
			this.TotalAmount = new AmountValue(
				evt.CachedAmount + evt.CachedTaxAmount, 
				evt.CachedAmountForeign + evt.CachedTaxAmountForeign);
			this.DatePromised = evt.PromisedDate;
			this.CustomerPONo = evt.ReferenceForCard;
			this.ShippingMethodId = evt.ShippingMethodId;
			this.CategoryId = evt.CategoryId;
			this.SalePersonId = evt.SalesPersonId;
			this.ReferralSourceId = evt.ReferralSourceId;
			// In this constructor an order gets Service_Agreement whatever its amounts are.
			this.Status = SaleReportStatus.Service_Agreement;
		}

		public RptActivitySaleSummary(PFSaleQuote evt)
			: this(evt.RecordID, evt.Description, evt.DateOccurred)
		{
			this.CustomerId = evt.CardId;
			// Nothing is applied to a quote, so its BalanceDue equals TotalAmount.
			this.AppliedAmount = new AmountValue(decimal.Zero, default(decimal));
			this.TotalAmount = new AmountValue(
				evt.CachedAmount + evt.CachedTaxAmount, 
				evt.CachedAmountForeign + evt.CachedTaxAmountForeign);
			this.DatePromised = evt.PromisedDate;
			this.CustomerPONo = evt.ReferenceForCard;
			this.ShippingMethodId = evt.ShippingMethodId;
			this.CategoryId = evt.CategoryId;
			this.SalePersonId = evt.SalesPersonId;
			this.ReferralSourceId = evt.ReferralSourceId;
			this.Status = SaleReportStatus.Quote;
		}

		public int Id { get; set; }

		public int RecordId { get; private set; }

		public string EventId { get; private set; }

		public DateTime DateOccurred { get; private set; }

		public string CustomerPONo { get; set; }

		public DateTime? DatePromised { get; set; }

		public IAmount SaleAmount { get; set; }

		public IAmount TotalAmount { get; set; }

		public IAmount AppliedAmount { get; set; }

		/// <summary>
		/// Computed on each read as total minus applied, rounded to two places with decimal.Round's
		/// default to-even rule, under TotalAmount's currency id. Both amounts must be set.
		/// Example: 110.005 less 10 gives 100.00, because the midpoint rounds to the even digit.
		/// </summary>
		public IAmount BalanceDue
		{
			get
			{
				return new AmountValue(
					decimal.Round(this.TotalAmount.ValueInLocalCurrency - this.AppliedAmount.ValueInLocalCurrency, 2),
					decimal.Round(this.TotalAmount.Value - this.AppliedAmount.Value, 2),
					this.TotalAmount.ForeignCurrencyId);
			}
		}

		public decimal Quantity { get; set; }

		public IAmount Amount { get; set; }

		public int? CategoryId { get; set; }

		public IRptCategorySummary Category { get; set; }

		public int? SalePersonId { get; set; }

		public IRptCardSummary SalePerson { get; set; }

		public int? ActivityId { get; set; }

		public IRptActivity Activity { get; set; }

		public int? CustomerId { get; set; }

		public IRptCardSummary Customer { get; set; }

		public int? ShippingMethodId { get; set; }

		public IRptShippingMethod ShippingMethod { get; set; }

		public int? ReferralSourceId { get; set; }

		public IRptReferralSource ReferralSource { get; set; }

		/// <summary>
		/// The setter is public, so a caller can replace the status a constructor chose.
		/// </summary>
		public SaleReportStatus Status { get; set; }

		public SaleReportType Type { get; set; }
	}
}
