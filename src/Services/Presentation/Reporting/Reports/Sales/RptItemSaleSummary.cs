/*
 * Builds the report summary of an item sale from a sale event, a sale order or a sale quote, or
 * from plain ids through two lighter constructors. Each record constructor chains to the id, event
 * id and date constructor. It then copies the customer, promise date, reference, shipping,
 * category, salesperson and referral ids, sets the applied and total amounts, and records the kind
 * of source in EventType. Status is not stored but derived from EventType and the amounts on every
 * read, so it follows later changes to them.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Locations;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptItemSaleSummary : IRptItemSaleSummary
	{
		/// <summary>
		/// Protected, so only this type or a subclass can create an instance with every field at
		/// its default.
		/// </summary>
		protected RptItemSaleSummary() { }

		/// <summary>
		/// EventType is not set here, so Status takes whichever branch the enum's default value
		/// leads to.
		/// </summary>
		public RptItemSaleSummary(int recordId, string eventId, DateTime dateOccured)
		{
			this.RecordId = recordId;
			this.EventId = eventId;
			this.DateOccurred = dateOccured;
		}

		public RptItemSaleSummary(int recordId, string eventId, SaleEventType eventType, DateTime dateOccured)
			: this(recordId, eventId, dateOccured)
		{
			this.EventType = eventType;
		}

		public RptItemSaleSummary(PSaleEvent evt)
			: this(evt.RecordID, evt.Description, evt.DateOccurred)
		{
			this.CustomerId = evt.CardId;
			// Applied is the applied amount less the allocated amount, in both plain and foreign
			// form. For example, 200 applied with 80 allocated gives 120.
			this.AppliedAmount = new AmountValue(
				evt.AppliedAmount - evt.AllocatedAmount, 
				evt.AppliedAmountForeign - evt.AllocatedAmountForeign);
			// Total is the cached amount plus the cached tax, so it includes tax.
			this.TotalAmount = new AmountValue(
				evt.CachedAmount + evt.CachedTaxAmount, 
				evt.CachedAmountForeign + evt.CachedTaxAmountForeign);
			this.DatePromised = evt.PromisedDate;
			this.CustomerPONo = evt.ReferenceForCard;
			this.ShippingMethodId = evt.ShippingMethodId;
			this.CategoryId = evt.CategoryId;
			this.SalePersonId = evt.SalesPersonId;
			this.ReferralSourceId = evt.ReferralSourceId;

			this.EventType = SaleEventType.SaleEvent;
		}

		public RptItemSaleSummary(PSaleOrder evt)
			: this(evt.RecordID, evt.Description, evt.DateOccurred)
		{
			this.CustomerId = evt.CardId;
			// For an order, the applied value is the allocated amount alone.
			this.AppliedAmount = new AmountValue(evt.AllocatedAmount, evt.AllocatedAmountForeign);
			this.TotalAmount = new AmountValue(
				evt.CachedAmount + evt.CachedTaxAmount, 
				evt.CachedAmountForeign + evt.CachedTaxAmountForeign);
			this.DatePromised = evt.PromisedDate;
			this.CustomerPONo = evt.ReferenceForCard;
			this.ShippingMethodId = evt.ShippingMethodId;
			this.CategoryId = evt.CategoryId;
			this.SalePersonId = evt.SalesPersonId;
			this.ReferralSourceId = evt.ReferralSourceId;

			this.EventType = SaleEventType.SaleOrder;
		}

		public RptItemSaleSummary(PSaleQuote evt)
			: this(evt.RecordID, evt.Description, evt.DateOccurred)
		{
			this.CustomerId = evt.CardId;
			// Nothing is applied to a quote, so BalanceDue equals the total.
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

			this.EventType = SaleEventType.SaleQuote;
		}

		public int Id { get; set; }

		public int RecordId { get; private set; }

		public string EventId { get; private set; }

		public SaleEventType EventType { get; private set; }

		public DateTime DateOccurred { get; private set; }

		public string CustomerPONo { get; set; }

		public DateTime? DatePromised { get; set; }

		public IAmount SaleAmount { get; set; }

		public IAmount TotalAmount { get; set; }

		public IAmount AppliedAmount { get; set; }

		/// <summary>
		/// Recomputed on each read as total minus applied, rounded to two places by decimal.Round's
		/// default to-even rule. Both amounts must be set. Example: total 50.125 with nothing
		/// applied gives 50.12.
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

		/// <summary>
		/// CostOfSale is a plain decimal with no currency id, unlike the IAmount values around it.
		/// </summary>
		public decimal CostOfSale { get; set; }

		public int? CategoryId { get; set; }

		public IRptCategorySummary Category { get; set; }

		public int? SalePersonId { get; set; }

		public IRptCardSummary SalePerson { get; set; }

		public int? ItemId { get; set; }

		public IRptItemSummary Item { get; set; }

		public int? LocationId { get; set; }

		public IRptLocation Location { get; set; }

		public int? CustomerId { get; set; }

		public IRptCardSummary Customer { get; set; }

		public int? ShippingMethodId { get; set; }

		public IRptShippingMethod ShippingMethod { get; set; }

		public int? ReferralSourceId { get; set; }

		public IRptReferralSource ReferralSource { get; set; }

		public SaleReportType Type { get; set; }

		/// <summary>
		/// Orders and quotes return their fixed status before any amount is read, so they need no
		/// amounts set. Every other type compares TotalAmount.Value with AppliedAmount.Value: 300
		/// against 250 gives NotZero, 300 against 320 gives OverPaid, and equal values give Paid.
		/// </summary>
		public SaleReportStatus Status
		{
			get
			{
				switch (this.EventType)
				{
					case SaleEventType.SaleOrder:
						return SaleReportStatus.Service_Agreement;
					case SaleEventType.SaleQuote:
						return SaleReportStatus.Quote;
				}
				
				return this.TotalAmount.Value > this.AppliedAmount.Value ? SaleReportStatus.NotZero :
					this.TotalAmount.Value < this.AppliedAmount.Value ? SaleReportStatus.OverPaid : SaleReportStatus.Paid;
			}
		}
	}
}
