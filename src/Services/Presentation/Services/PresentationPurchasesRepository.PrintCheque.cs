/*
 * Builds the payable lines for a laser cheque from selected purchase events and purchase orders,
 * and also holds small factories that return key and amount selectors for purchase-order form
 * lines. PrintCheque first loads lookup data through the payments, account, layout and company
 * services. It then runs LINQ queries on LinqMetaData to fill dictionaries of discounts and
 * earlier payments, keyed by purchase event or purchase order. Finally it walks the event IDs and
 * then the order IDs and emits one FrmLaserChequePayableLine per payment line, reading those
 * dictionaries to work out the amounts. Event lines come first in the returned list and order
 * lines follow them.
 */
using System;

using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using VALNEVIK.Huxley.API.DataAccessLayer.LLBLGenProDAL;
using VALNEVIK.Huxley.API.DataAccessLayer.LLBLGenProDAL.HelperClasses;
using VALNEVIK.Huxley.API.DataAccessLayer.LLBLGenProDAL.StoredProcedures;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.v2014_01;
using VALNEVIK.Huxley.API.Entities.v2015_06;
using VALNEVIK.Huxley.API.Entities.v2016_05;
using VALNEVIK.Huxley.API.Entities.v2016_07;
using VALNEVIK.Huxley.API.Entities.v2016_11;
using VALNEVIK.Huxley.API.Entities.v2020_02;
using VALNEVIK.Huxley.API.Exceptions;
using VALNEVIK.Huxley.Domain.LlBLGenEntities;
using VALNEVIK.Huxley.IAPI;
using VALNEVIK.Huxley.IAPI.BusinessLayer.Preferences;
using VALNEVIK.Huxley.IAPI.BusinessLayer.Purchases;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Services.API.Internal;
using VALNEVIK.Huxley.Services.Converters.Extensions;
using VALNEVIK.Huxley.Services.Integration.Internal;
using VALNEVIK.Huxley.Services.Internal;
using VALNEVIK.Huxley.Services.Presentation;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.Abstracts;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseInvoices;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseQuotes;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Statements;
using VALNEVIK.Huxley.Services.PurchasesBusinessLayer;
using VALNEVIK.Huxley.Utilities;
using LLBLPresEntity = VALNEVIK.Huxley.Domain.LlBLGenEntities.PresentationEntity;
using FrmPurchaseOrderLine = VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders.FrmPurchaseOrderLine;
using PSettlePurchaseReturnEvent = VALNEVIK.Huxley.Presentation.Entities.EF.PSettlePurchaseReturnEvent;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	

	public partial class PresentationPurchasesRepository
	{
		#region "Print Cheque"

		/// <summary>
		/// Returns a selector that reads LineNumber, for use as an ordering key on order and
		/// invoice lines.
		/// </summary>
		private Func<T, int> SelectorFactoryForOrderAndInvoice<T>() where T : FrmPurchaseOrderLine, new()
			=> l => l.LineNumber;

		/// <summary>
		/// Each amount selector maps a null amount to 0 through GetValueOrDefault, so a sum over
		/// the selected values never yields null.
		/// </summary>
		private Func<T, decimal> SelectorFactoryForExAmount<T>() where T : FrmPurchaseOrderLine, new()
			=> d => d.ExAmount.GetValueOrDefault();

		private Func<T, decimal> SelectorFactoryForExAmountForeign<T>() where T : FrmPurchaseOrderLine, new()
			=> d => d.ExAmountForeign.GetValueOrDefault();

		private Func<T, decimal> SelectorFactoryForIncAmount<T>() where T : FrmPurchaseOrderLine, new()
			=> d => d.IncAmount.GetValueOrDefault();

		private Func<T, decimal> SelectorFactoryForIncAmountForeign<T>() where T : FrmPurchaseOrderLine, new()
			=> d => d.IncAmountForeign.GetValueOrDefault();

		private Func<T, decimal> SelectorFactoryForLineTax<T>() where T : FrmPurchaseOrderLine, new()
			=> d => d.LineTax.GetValueOrDefault();

		private Func<T, decimal> SelectorFactoryForLineTaxForeign<T>() where T : FrmPurchaseOrderLine, new()
			=> d => d.LineTaxForeign.GetValueOrDefault();

	/// <summary>
	/// Same LineNumber key selector as the order-and-invoice factory, kept separate for quote
	/// lines.
	/// </summary>
	private Func<T, int> SelectorFactoryForQuote<T>() where T : FrmPurchaseOrderLine, new() => l => l.LineNumber;
		
		
		/// <summary>
		/// Only chequeAccountId, layoutTemplateId, eventIds and orderIds are read in the body. Both
		/// arrays are passed to Any(), so a null array throws rather than being treated as empty.
		/// </summary>
		public IList<FrmLaserChequePayableLine> PrintCheque(int chequeAccountId, int layoutTemplateId,
			string templatePath,
			System.Nullable<DateTime> dateFrom,
			System.Nullable<DateTime> dateTo,
			ReportCriteria.SortBy sortBy,
			int?[] supplierIds,
			int[] quoteIds,
			int[] orderIds,
			int[] eventIds,
			string itemWhere,
			string[] suppliersCategories)
		{
			var paymentsService = PurchaseServices.PaymentsService;
			var layoutTemplateService = PresentationServices.LayoutTemplateService;
			var accountsService = PresentationServices.AccountService;
			var companyService = CompanySetupServices.CompanyService;

			var company = companyService.GetCompany();
			// When multi-currency is on, the company's currency code is used; when it is off or
			// the company is null, an empty string is used.
			var localCurrencyCode = company?.IsMultiCurrencyEnabled == true ? company.CurrencyCode : string.Empty;

			// The accounts are keyed by RecordID. Two accounts with the same RecordID make
			// ToDictionary throw, and a chequeAccountId that is not a key makes the indexer on the
			// next line throw KeyNotFoundException.
			var accounts = accountsService.GetAll()
				.ToDictionary(a => a.RecordID, v => new AccountInfo(v));

			var chequeAccount = accounts[chequeAccountId];
			var layoutTemplate = layoutTemplateService.Get(layoutTemplateId);
			// These collections start empty so that the lookups further down still work when
			// eventIds is empty and the event block is skipped.
			var paymentEventIds = new List<int>();
			var invoiceDiscounts = new Dictionary<int?, decimal?>();
			var invoicePayments = new Dictionary<int?, (int? Id, decimal? Amounts)>();
			var linePurchaseEventIds = new List<int>();
			if (eventIds.Any())
			{
				var result = paymentsService.GetBillToPurchasePayLines(eventIds).ToList();
				// These are the payment events that pay the selected purchase events. They scope
				// the payment queries below.
				paymentEventIds = result.Select(c => c.PaymentEventID).Distinct().ToList();

				// Purchase event IDs are normalised with ToIntTransactionId before they are used
				// as query filters.
				var purchaseEventIds = result.Where(c => c.PurchaseEventID != null)
					.Select(c => ((int)c.PurchaseEventID).ToIntTransactionId()).Distinct().ToArray();
				// Collects every purchase event paid by the same payment events. This can include
				// events that were not in eventIds, and it later limits which return settlements
				// count.
				linePurchaseEventIds = paymentsService.GetBillToPurchasePayLinesForPaymentEventLine(paymentEventIds.ToArray())
					.Where(x => x.PurchaseEventID != null)
					.Select(x => ((int)x.PurchaseEventID).ToIntTransactionId()).ToList();
				if (purchaseEventIds.Any())
				{
					using (var linqServerMetaData = new LinqMetaData())
					{
						// Selects discount events that are not cleared (false or null), joined to
						// their settlement event only when that settlement's TransactionType is
						// SettlementEvent.
						var moreInvoiceDiscounts =
							from s in linqServerMetaData.PSettleGeneralDiscountEvent.Where(c=>(c.IsCleared==false || c.IsCleared==null) && c.PSettleGeneralDiscountEventID != null  )
							join ss in linqServerMetaData.PSettlementEvent on new { pe = s.SettlementEventID, eventType = new int?((int)TransactionType.SettlementEvent) } equals new { pe = (int?)ss.SettlementEventID, eventType = (int?)ss.TransactionType }
							where purchaseEventIds.Contains(s.PSettlementEventID.GetValueOrDefault())
							select new { row = new { s, ss } };

						// The rows are materialised with ToArray and then grouped by event, tax
						// code, tax and amount, so identical rows count once. For example, two
						// rows for event 7 with amount 100 and tax 10, plus one row with amount
						// 40, give EffectiveAmount(100,10,code) + EffectiveAmount(40,...) for key
						// 7.
						invoiceDiscounts =
							(from x in
								moreInvoiceDiscounts.ToArray()
							select new
							{
								gst = x.row.ss.TaxCode,
								tax = x.row.ss.TaxAmount,
								amount = x.row.ss.Amount,
								event_id = x.row.ss.PurchaseEventId
							} into c
							group c by new { c.event_id, c.gst, c.tax, c.amount } into g
							select new
							{
								key = g.Key,
								effectiveAmount = CalculatorOne.EffectiveAmount(g.Key.amount.GetValueOrDefault(),
									g.Key.tax.GetValueOrDefault(), g.Key.gst)
							} into c
							group c by c.key.event_id into g
							select new KeyValuePair<int?, decimal?>(g.Key, g.Sum(c => c.effectiveAmount)))
							.ToDictionary(k => k.Key, v => v.Value);

						// Keeps uncleared bill-payment lines with a non-negative amount that
						// differs from the event's applied return amount, whose purchase event and
						// payment event are both in the selected sets.
						var moreInvoicePayments =
							from s in linqServerMetaData.PPayBillToPurchaseEventLine.Where(c=>c.PSettlePurchaseReturnToPurchaseEvent.IsCleared==null || c.PSettlePurchaseReturnToPurchaseEvent.IsCleared==false )
							join pe in linqServerMetaData.PPayBillEvent on s.PPayBillEventID equals pe.PPayBillEventID
							where purchaseEventIds.Contains(s.PPayBillToPurchaseEventLinePurchaseEventID.GetValueOrDefault()) && paymentEventIds.Contains(pe.EventID.GetValueOrDefault()) && s.Amount != pe.PSettlePurchaseReturnEventAppliedAmount && s.Amount>=0
							select new { row = new { s, pe } };

						// Joins those lines to return settlements paid by origin 0 or 2 payment
						// events within the same payments, then sums the line amounts per
						// settlement purchase event. The tuple stores the ID beside the sum.
						invoicePayments = (from key in moreInvoicePayments
										   join sett in linqServerMetaData.PSettlePurchaseReturnEvent on key.row.s.PPayBillToPurchaseEventLinePurchaseEventID equals sett.PSettlePurchaseReturnEventPurchaseEventID
										   join payment in linqServerMetaData.PPayBillEvent.Where(c => c.PPayBillEventPurchaseOrigin == 2 || c.PPayBillEventPurchaseOrigin == 0) on sett.PSettlePurchaseReturnEventPaymentEventID equals payment.EventID
										   where paymentEventIds.Contains(payment.EventID.GetValueOrDefault()) && linePurchaseEventIds.Contains(sett.PSettlePurchaseReturnEventPurchaseEventID.GetValueOrDefault()) && key.row.s.Amount != key.row.pe.PSettlePurchaseReturnEventAppliedAmount && key.row.s.Amount >= 0
										   group key by sett.PSettlePurchaseReturnEventPurchaseEventID into g
										   select
										   new { Id = g.Key, Amounts = (decimal?)g.Sum(c => c.row.s.Amount) })
										   .ToDictionary(k => k.Id, v => (v.Id, v.Amounts));

					}
				}
			}

			// The order block reassigns paymentEventIds. The event dictionaries above have already
			// been built from the event-based IDs, so this reassignment does not affect them.
			var linePurchaseOrderIds = new List<int>();
			var orderDiscounts = new Dictionary<int?, decimal?>();
			var orderPayments = new Dictionary<int?, (int? Id, decimal? Amounts)>();
			if (orderIds.Any())
			{
				var result = paymentsService.GetBillToPurchasePayLinesForOrders(orderIds).ToList();
				paymentEventIds = result.Select(c => c.PaymentEventID).Distinct().ToList();
				// Unlike the event IDs, order IDs are used as they are, without
				// ToIntTransactionId.
				var orderIds2 = result.Where(c => c.PurchaseOrderID != null).Select(c => (c.PurchaseOrderID).Value)
					.Distinct()
					.ToArray();
				linePurchaseOrderIds = paymentsService.GetBillToPurchasePayLinesForOrdersForPaymentLines(paymentEventIds.ToArray())
					.Where(x => x.PurchaseOrderID != null)
					.Select(x => ((int)x.PurchaseOrderID)).ToList();
				if (orderIds2.Any())
				{
					using (var linqServerMetaData = new LinqMetaData())
					{
						// Unlike the invoice query, this discount query applies no IsCleared
						// filter, and it matches on the discount's PurchaseOrderID.
						var moreOrderDiscounts =
							from s in linqServerMetaData.PSettleGeneralDiscountEvent
							join ss in linqServerMetaData.PSettlementEvent on new { pe = s.SettlementEventID, eventType = new int?((int)TransactionType.SettlementEvent) } equals new { pe = (int?)ss.SettlementEventID, eventType = (int?)ss.TransactionType }
							where
								orderIds2.Contains(s.PurchaseOrderID.GetValueOrDefault())
							select    new { row = new { s, ss } }
							;

						// The same in-memory dedupe-then-sum as for invoices, with results keyed
						// by PurchaseOrderID.
						orderDiscounts =
							(from x in
								 moreOrderDiscounts.ToArray()
							 select new
							 {
								 gst = x.row.ss.TaxCode,
								 tax = x.row.ss.TaxAmount,
								 amount = x.row.ss.Amount,
								 PurchaseOrderID = x.row.s.PurchaseOrderID
							 } into c
							 group c by new { c.PurchaseOrderID, c.gst, c.tax, c.amount } into g
							 select new
							 {
								 key = g.Key,
								 effectiveAmount = CalculatorOne.EffectiveAmount(g.Key.amount.GetValueOrDefault(), g.Key.tax.GetValueOrDefault(), g.Key.gst)
							 } into c
							 group c by c.key.PurchaseOrderID into g
							 select new KeyValuePair<int?, decimal?>(g.Key, g.Sum(c => c.effectiveAmount))
								)
							.ToDictionary(k => k.Key, v => v.Value);


						// Keeps order payment lines that have no return settlement, or whose
						// single settlement is not cleared. SingleOrDefault here expects at most
						// one settlement per line.
						var pocb =
							from showPoc in
								linqServerMetaData
									.PPayBillToPurchaseOrderLine
									.Where(pocc => pocc
														.PSettlePurchaseReturnToPurchaseOrder
														.SingleOrDefault() == null || pocc
																						.PSettlePurchaseReturnToPurchaseOrder
																						.SingleOrDefault().IsCleared == false)
							select showPoc;

						// Applies the same non-negative and differs-from-applied-amount filters as
						// the invoice payment query, restricted to the selected orders and payment
						// events.
						var moreOrderPayments =
							from s in pocb
							join pe in linqServerMetaData.PPayBillEvent 
							on s.PPayBillEventID equals pe.PPayBillEventID
							where orderIds2.Contains(s.PPayBillToPurchaseOrderLinePurchaseOrderID.GetValueOrDefault())
								  && paymentEventIds.Contains(pe.EventID.GetValueOrDefault())
								  &&
								  s.Amount != pe.PSettlePurchaseReturnEventAppliedAmount &&
								  s.Amount >= 0
							select new { row = new { s, pe } };

						// Sums the payment amounts per settlement purchase order. Only uncleared
						// settlements on orders in linePurchaseOrderIds that were paid by origin 0
						// or 2 events are counted.
						orderPayments = (from key in moreOrderPayments
							join sett in linqServerMetaData.PSettlePurchaseReturnEvent.Where(c=>c.IsCleared==false || c.IsCleared==null) on key.row.s.PPayBillToPurchaseOrderLinePurchaseOrderID equals
								sett.PSettlePurchaseReturnEventPurchaseOrderID
							join payment in linqServerMetaData.PPayBillEvent.Where(c =>
								c.PPayBillEventPurchaseOrigin == 2 || c.PPayBillEventPurchaseOrigin == 0) on sett
								.PSettlePurchaseReturnEventPaymentEventID equals payment.EventID
							where
								paymentEventIds.Contains(payment.EventID.GetValueOrDefault()) &&
								linePurchaseOrderIds.Contains(sett.PSettlePurchaseReturnEventPurchaseOrderID
									.GetValueOrDefault()) && key.row.s.Amount != key.row.pe.PSettlePurchaseReturnEventAppliedAmount && key.row.s.Amount >= 0
							group key by sett.PSettlePurchaseReturnEventPurchaseOrderID
							into g
							select
								new { Id = g.Key, Amounts = (decimal?)g.Sum(c => c.row.s.Amount) })
							.ToDictionary(k => k.Id, v => (v.Id, v.Amounts));
					}
				}
			}


			// One list collects the lines for both events and orders, in loop order.
			var quoteLines = new List<FrmLaserChequePayableLine>();

			// A negative allocation multiplied by -1 becomes positive: an amount of -50 is
			// subtracted as 50.
			int multiplier = -1;
			// Set inside the event loop and never reset afterwards. The order loop therefore sees
			// the card ID of the last matched event, or null when no event matched.
			int? eventCardId = null;

			foreach (var eventId in eventIds)
			{
				// The services are queried again for each single event, and only the line whose
				// raw PurchaseEventID equals eventId is accepted as the card.
				var card = paymentsService.GetBillToPurchasePayLines(new[] { eventId }).FirstOrDefault(c => c.PurchaseEventID == eventId);

				if (card != null)
				{
					eventCardId = card.ID;
					int? paymentEventId = card.PaymentEventID;
					// Every line of the card's payment event is emitted, not only the line for
					// this event.
					var paymentLinesForEvent = paymentsService.GetBillToPurchasePayLinesForPaymentEventLine(new[] { paymentEventId.GetValueOrDefault() });
					foreach (var paymentLine in paymentLinesForEvent)
					{
						// Lines with no purchase event or with Standard origin are shown as
						// finance charges: no date, no number and a zero total. For
						// InvoicePayments, with applied 300, amount 100, DeliveryAction 0 and a
						// summed earlier payment of 50, the result is 300 - 100 - 50 = 150. The
						// earlier-payment term is 0 when applied equals amount or when
						// DeliveryAction is non-zero. Discounts are looked up by the card ID, not
						// by the line's event.
						var line = new FrmLaserChequePayableLine
						{
							AllocationAmount = paymentLine.Amount,
							Category = paymentLine.PurchaseEvent != null && paymentLine.PurchaseEvent.Category != null ? paymentLine.PurchaseEvent.Category.CategoryNumber : string.Empty,
							InvoiceDate = paymentLine.PurchaseEvent == null || paymentLine.PurchaseEvent.PurchaseOrigin == (int)PurchaseOrigin.Standard ? (DateTime?)null : paymentLine.PurchaseEvent.DateOccurred,
							InvoiceDebitMemos = paymentLine.PurchaseEvent != null && paymentLine.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine != null ?
								paymentLine.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmount) + paymentLine.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmount) : 0,
							InvoiceDiscounts = invoiceDiscounts.GetValueElseDefault(eventCardId),
							InvoicePayments = paymentLine.PurchaseEvent != null ? paymentLine.PurchaseEvent.AppliedAmount - (paymentLine.Amount > 0 ? paymentLine.Amount : paymentLine.Amount * multiplier) - (paymentLine.PurchaseEvent.AppliedAmount == paymentLine.Amount || paymentLine.PurchaseEvent.DeliveryAction != 0 ? 0 : (invoicePayments.ContainsKey(paymentLine.PurchaseEvent.RecordID) ? invoicePayments[paymentLine.PurchaseEvent.RecordID].Amounts : 0)) : 0,
							InvoiceTotalAmount = paymentLine.PurchaseEvent == null || paymentLine.PurchaseEvent.PurchaseOrigin == (int)PurchaseOrigin.Standard ? 0 : paymentLine.PurchaseEvent.CachedTaxAmount + paymentLine.PurchaseEvent.CachedAmount,
							InvoiceTotalDebits = paymentLine.PurchaseEvent != null ? paymentLine.PurchaseEvent.AppliedAmount - paymentLine.Amount : 0,
							PurchaseNo = paymentLine.PurchaseEvent == null || paymentLine.PurchaseEvent.PurchaseOrigin == (int)PurchaseOrigin.Standard ? string.Empty : paymentLine.PurchaseEvent.Description,
							SuppliersNo = paymentLine.PurchaseEvent == null || paymentLine.PurchaseEvent.PurchaseOrigin == (int)PurchaseOrigin.Standard ? "Finance Charges" : paymentLine.PurchaseEvent.ReferenceForCard,
							Id = paymentLine.LineNumber

						};

						quoteLines.Add(line);
					};
				}
			}

			// Order cards are found the same way, by matching PurchaseOrderID within the lines
			// returned for that single order.
			foreach (var orderId in orderIds)
			{
				var card = paymentsService.GetBillToPurchasePayLinesForOrders(new[] { orderId }).FirstOrDefault(c => c.PurchaseOrderID == orderId);

				if (card != null)
				{
					int? paymentEventId = card.PaymentEventID;
					var paymentLinesForOrders = paymentsService.GetBillToPurchasePayLinesForOrdersForPaymentLines(new[] { paymentEventId.GetValueOrDefault() });
					foreach (var paymentLine in paymentLinesForOrders)
					{
						// Order lines read the purchase order directly. The total is cached amount
						// plus tax, debits are that total minus this allocation, and
						// InvoicePayments follows the same rule as events, using AllocatedAmount
						// and orderPayments.
						var line = new FrmLaserChequePayableLine
						{
							AllocationAmount = paymentLine.Amount,
							Category = paymentLine.PurchaseOrder.Category != null ? paymentLine.PurchaseOrder.Category.CategoryNumber : string.Empty,
							InvoiceDate = paymentLine.PurchaseOrder.DateOccurred,
							InvoiceDebitMemos = paymentLine.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine != null ?
								paymentLine.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmount) + paymentLine.PurchaseOrder.SettlePurchaseReturnToPurchaseOrderLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmount) : 0,
							InvoiceDiscounts = orderDiscounts.GetValueElseDefault(eventCardId),
							InvoicePayments = paymentLine.PurchaseOrder != null ? paymentLine.PurchaseOrder.AllocatedAmount - (paymentLine.Amount > 0 ? paymentLine.Amount : paymentLine.Amount * multiplier) - (paymentLine.PurchaseOrder.AllocatedAmount == paymentLine.Amount || paymentLine.PurchaseOrder.DeliveryAction != 0 ? 0 : orderPayments.ContainsKey(paymentLine.PurchaseOrder.RecordID) ? orderPayments[paymentLine.PurchaseOrder.RecordID].Amounts : 0) : 0,
							InvoiceTotalAmount = paymentLine.PurchaseOrder.CachedTaxAmount + paymentLine.PurchaseOrder.CachedAmount,
							InvoiceTotalDebits = paymentLine.PurchaseOrder != null ? (paymentLine.PurchaseOrder.CachedAmount + paymentLine.PurchaseOrder.CachedTaxAmount) - paymentLine.Amount : 0,
							PurchaseNo = paymentLine.PurchaseOrder.Description,
							SuppliersNo = paymentLine.PurchaseOrder.ReferenceForCard,
							Id = paymentLine.LineNumber
						};
						quoteLines.Add(line);
					};
				}
			}

			// Returns event-derived lines followed by order-derived lines. When no card is found
			// for any of the IDs, the list is empty.
			return quoteLines;
		}

		#endregion "Print Cheque"
		
	}
}
