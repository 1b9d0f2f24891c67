/*
 * Builds the data behind remittance advice and item purchase order print forms from one company
 * file's presentation database. GetRemittanceAdviceSpendMoney turns current payee cheque events in
 * a date range into flat summaries. GetRemittanceAdvicePayBills also builds one advice line for
 * each bill that a pay-bill event settled, adding settled returns and the discounts that
 * GetDiscountsForPayBillToPurchaseEventLine collects for that bill. GetItemPurchaseOrder loads
 * purchase orders with their lines and related records and maps them to form records, using
 * FilterLines and GetTaxLinesForPurchases from the same class. Each method opens its own
 * PresentationContext from the company file, materialises its rows with ToList and maps them in
 * memory.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Linq.Expressions;

	using Microsoft.EntityFrameworkCore;

	using VALNEVIK.Huxley.API.Core;
	using VALNEVIK.Huxley.Framework.Enterprise.Core;
	using VALNEVIK.Huxley.Framework.Enterprise.Data;
	using VALNEVIK.Huxley.IAPI.API;
	using VALNEVIK.Huxley.IAPI.API.DomainEntities;
	using VALNEVIK.Huxley.Presentation.API;
	using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
	using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
	using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
	using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;
	using VALNEVIK.Huxley.Presentation.Entities.EF;
	using VALNEVIK.Huxley.Presentation.Entities.EF.Enum;
	using VALNEVIK.Huxley.Services.Presentation.Enums;
	using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
	using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders;
	using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.RemittanceAdvice;

	public partial class PresentationPurchasesRepository
	{
		/// <summary>
		/// Returns one summary for each current payee cheque dated between the filter's start and
		/// end dates, both inclusive. When ForeignCurrency is true only cheques with a foreign
		/// currency are kept. Otherwise, whether it is false or null, only cheques without one are
		/// kept, so the two modes never return the same cheque. An empty date range gives an empty
		/// list.
		/// </summary>
		public IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdviceSpendMoney(IFormFilterParameters parameters)
		{
			var remittanceAdvices = new List<IFrmRemittanceAdviceSummary>();
			using (var context = new PresentationContext(this.companyFile))
			{
				// Materialised so that the events can be walked twice and searched with IndexOf,
				// which locates each event's position when its supplier name is read.
				var events = context.PPayeeCheques
					.Where(x => x.IsCurrent == true)
					.Where(t => t.DateOccurred >= parameters.StartDate)
					.Where(t => t.DateOccurred <= parameters.EndDate)
					.Where(t => t.IsCurrent == true)
					.ToList();
				// Filled with company names first, then first-and-last names are appended, and
				// each summary reads the entry at its own event's index in events.
				List<string> suppliers;
				// Holds one entry per event, in event order, with repeats and nulls kept; the card
				// queries below use it only to test membership.
				var supplierIds = new List<int?>();
				foreach (var payChqEvent in events)
				{
					supplierIds.Add(payChqEvent.PurchaseCardId);
				}

				using (var contextCard = new PresentationContext(this.companyFile))
				{
					// Selects the company name of each card whose id appears among the events; a
					// card paid by several cheques matches once here.
					suppliers = contextCard.PPurchaseCards
					.Where(t => supplierIds.Contains(t.PurchaseCardId)).Select(t => t.CompanyName).ToList();
				}

				using (var contextEmployee = new PresentationContext(this.companyFile))
				{
					// All cards are loaded with ToList before filtering, so the Concatenate call
					// that joins first and last name with a space runs in memory rather than
					// inside the database query.
					suppliers.AddRange(contextEmployee.PPurchaseCards.ToList().Where(t => supplierIds.Contains(t.PurchaseCardId)).Select(t => StringUtils.Concatenate(' ', t.FirstName, t.LastName)));
				}

				// Walks the same materialised list again, so IndexOf below finds the same
				// positions the id list was built from.
				foreach (var payChqEvent in events)
				{
					var summaries = string.Empty;
					// A null or empty Summary on the loaded entity is replaced with an empty
					// string, so the form receives a non-null summary.
					if (string.IsNullOrEmpty(payChqEvent.Summary))
					{
						payChqEvent.Summary = summaries;
					}

					if (parameters.ForeignCurrency == true)
					{
						if (payChqEvent.ForeignCurrencyId != null)
						{
							// Foreign mode fills AmountForeign, the cached local Amount, the
							// exchange rate and the currency code; Rate is null when the cheque
							// has no exchange rate record. SelectRecord starts unticked, because
							// Convert.ToBoolean(0) is false.
							remittanceAdvices.Add(
						new FrmRemittanceAdviceSummary
						{
							SelectRecord = Convert.ToBoolean(0),
							Category = payChqEvent.Category?.CategoryNumber,
							EventId = payChqEvent.PurchaseEventId,
							Cheque = payChqEvent.Reference,
							ForeignCurrencyId = payChqEvent.ForeignCurrencyId,
							Date = payChqEvent.DateOccurred,
							PaymentMethod = payChqEvent.PaymentMethod.PaymentMethodName,
							Purchase = payChqEvent.Memo,
							Suppliers = suppliers[events.IndexOf(payChqEvent)],
							Summary = payChqEvent.Summary,
							AmountForeign = payChqEvent.AmountForeign,
							Amount = payChqEvent.CachedAmount,
							Rate = payChqEvent.CurrencyExchangeRate?.ExchangeRate1,
							CurrencyCode = payChqEvent.ForeignCurrencyCode,
							TransactionType = ParentObjects.SpendMoney.ToString()
						});
						}
					}
					else if (payChqEvent.ForeignCurrencyId == null)
					{
						// Local mode leaves AmountForeign, Rate and CurrencyCode unset and fills
						// Amount from the cheque's AmountForeign field.
						remittanceAdvices.Add(
						new FrmRemittanceAdviceSummary
						{
							SelectRecord = Convert.ToBoolean(0),
							Category = payChqEvent.Category?.CategoryNumber,
							EventId = payChqEvent.PurchaseEventId,
							Cheque = payChqEvent.Reference,
							ForeignCurrencyId = payChqEvent.ForeignCurrencyId,
							Date = payChqEvent.DateOccurred,
							PaymentMethod = payChqEvent.PaymentMethod.PaymentMethodName,
							Purchase = payChqEvent.Memo,
							Suppliers = suppliers[events.IndexOf(payChqEvent)],
							Summary = payChqEvent.Summary,
							Amount = payChqEvent.AmountForeign,
							TransactionType = ParentObjects.SpendMoney.ToString()
						});
					}
				}
			}

			return remittanceAdvices;
		}
		/// <summary>
		/// Returns at most NumberOfRecords summaries, one for each current pay-bill event in the
		/// inclusive date range. Each summary carries a list of FrmRemittanceAdviceLine records for
		/// the bills that event paid. The category filter lets through every event when
		/// PurchaseCategoryId is null, and otherwise keeps events that have no category as well as
		/// those whose category matches.
		/// </summary>
		public IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdvicePayBills(IFormFilterParameters parameters)
		{
			var remittanceAdvices = new List<IFrmRemittanceAdviceSummary>();
			using (var context = new PresentationContext(this.companyFile))
			{
				// PurchaseCard is eagerly loaded with each event; Take runs after all filters, so
				// the record limit counts only matching events.
				var events = context.PPayBillEvents
					.Include(t => t.PurchaseCard)
					.Where(x => x.IsCurrent == true)
					.Where(t => t.DateOccurred >= parameters.StartDate)
					.Where(t => t.DateOccurred <= parameters.EndDate)
					.Where(t => t.PurchaseCardId >= parameters.StartAccount ||
								t.PurchaseCardId <= parameters.EndAccount)
					.Where(t => parameters.PurchaseCategoryId == null ||
								t.PurchaseCategory == null ||
								t.PurchaseCategory.Category == null ||
								parameters.PurchaseCategoryId == t.PurchaseCategory.CategoryId)
					.Take(parameters.NumberOfRecords)
					.ToList();
				// Loads the qualifying payment lines of every pay bill at once, not just those of
				// the events above; each event later picks its own lines by PayBillEventId in
				// memory.
				var paymentLine = context.PPayBillToPurchaseEventLines
					.Include(t => t.PurchaseEvent)
					.Where(t => t.Type == (int)PayBillLineType.EventLine || t.PurchaseEventLine.Type == (int)PaymentForType.Item)
					.ToList();
				// These are the purchase event ids that the loaded lines paid, and they are used
				// to narrow the return settlements read next.
				var purchaseEventIds = paymentLine.Select(t => t.PurchaseEvent.PurchaseEventId).ToList();
				IList<PSettlePurchaseReturnEvent> returnLines;
				// With at least one id, only settlements whose return was dispatched against one
				// of those purchase events are read; with none, every settlement is read instead.
				if (purchaseEventIds.Count > 0)
				{
					returnLines = context.PSettlePurchaseReturnEvents
						.Include(t => t.PurchaseReturnEvent)
						.ThenInclude(t => t.DispatchedPurchaseEvent)
						.Where(t => purchaseEventIds.Contains(t.PurchaseReturnEvent.DispatchedPurchaseEvent.PurchaseEventId))
						.ToList();
				}
				else
				{
					returnLines = context.PSettlePurchaseReturnEvents
						.Include(t => t.PurchaseReturnEvent)
						.ThenInclude(t => t.DispatchedPurchaseEvent).ToList();
				}
				// Supplier names are gathered the same way as for spend money: company names
				// first, then first-and-last names, each summary reading the entry at its event's
				// index.
				List<string> suppliers;
				var supplierIds = events.Select(payBillEvent => payBillEvent.PurchaseCardId).ToList();
				using (var contextCard = new PresentationContext(this.companyFile))
				{
					suppliers = contextCard.PPurchaseCards
					.Where(t => supplierIds.Contains(t.PurchaseCardId)).Select(t => t.CompanyName).ToList();
				}

				using (var contextEmployee = new PresentationContext(this.companyFile))
				{
					suppliers.AddRange(contextEmployee.PPurchaseCards.ToList().Where(t => supplierIds.Contains(t.PurchaseCardId)).Select(t => StringUtils.Concatenate(' ', t.FirstName, t.LastName)));
				}

				foreach (var payBillEvent in events)
				{
					// Taken from the event's foreign currency record and copied onto every advice
					// line of this pay bill.
					var foreignCurrencyId = payBillEvent.ForeignCurrency?.ForeignCurrencyId;
					// Narrows the preloaded payment lines to those that belong to this pay bill.
					var eventPaymentLine = paymentLine.Where(t => t.PayBillEventId == payBillEvent.PayBillEventId).ToList();
					// Sums the settled return amount plus tax for each dispatched purchase event,
					// keyed by that event's id, in both local and foreign currency, and skips
					// settlements without a return or a dispatched event. Example: settlements of
					// 40 + 4 tax and 10 + 1 tax against purchase event 7 give Amounts 55 under key
					// 7.
					var sprtpels = returnLines
						.Where(t => t.PurchaseReturnEvent?.DispatchedPurchaseEvent != null)
						.GroupBy(t => (int?)t.PurchaseReturnEvent.DispatchedPurchaseEvent.PurchaseEventId)
						.Select(group => new
						{
							PurchaseEventId = group.Key,
							Amounts = (decimal?)group.Sum(t => t.CachedAmount + t.CachedTaxAmount),
							AmountsForeign = (decimal?)group.Sum(t => t.CachedAmountForeign + t.CachedTaxAmountForeign)
						})
						.ToDictionary(t => t.PurchaseEventId);
					// Categories of the purchase events this bill paid, with missing ones dropped;
					// their numbers and descriptions become the summary's comma-joined category
					// texts.
					var categoryPaymentLines = eventPaymentLine.Select(t => t.PurchaseEvent.Category).Where(t => t != null).ToList();
					var categoryBilLLineNum = programUnits.ToString(categoryPaymentLines.Select(t => t.CategoryNumber), ", ");
					var categoryBillLineDesc = programUnits.ToString(categoryPaymentLines.Select(t => t.Description), ", ");
					// InvoicePayments is AppliedAmount minus the absolute bill amount, minus the
					// grouped return amount. The return amount is subtracted only when
					// AppliedAmount differs from the bill amount, DeliveryAction is 0 and sprtpels
					// has an entry for the event. Example: AppliedAmount 500, bill.Amount -200 and
					// returns of 55 give 500 - 200 - 55 = 245, while AppliedAmount 200 with
					// bill.Amount 200 gives 0. InvoiceTotalDebits uses the signed bill amount, so
					// 500 - (-200) = 700. The foreign fields apply the same rules to the foreign
					// amounts.
					var payBillEventLine = (from bill in eventPaymentLine
											let erPurchaseEvent = bill.PurchaseEvent
											select new FrmRemittanceAdviceLine
											{
												// Each payment line becomes one advice line. When
												// its purchase event is missing or has
												// PurchaseOrigin 2, the line gets no invoice date, a
												// zero total, an empty Purchase and the Suppliers
												// text "Finance Charges". Debit memos add the amount
												// and tax of the event's settle-return entries.
												// Discounts come from two separate lookups, one
												// local and one foreign.
												AllocationAmount = bill.Amount,
												AllocationAmountForeign = bill.AmountForeign,
												Category = erPurchaseEvent != null && erPurchaseEvent.Category != null ? erPurchaseEvent.Category.CategoryNumber : string.Empty,
												InvoiceDate = erPurchaseEvent == null || erPurchaseEvent.PurchaseOrigin == 2 ? null : (DateTime?)erPurchaseEvent.DateOccurred,
												InvoiceDebitMemos = erPurchaseEvent?.SettlePurchaseReturnToPurchaseEventLine == null ?
													decimal.Zero : erPurchaseEvent.SettlePurchaseReturnToPurchaseEventLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmount) +
													erPurchaseEvent.SettlePurchaseReturnToPurchaseEventLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmount),
												InvoiceDebitMemosForeign = erPurchaseEvent?.SettlePurchaseReturnToPurchaseEventLine == null ?
													decimal.Zero : erPurchaseEvent.SettlePurchaseReturnToPurchaseEventLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedAmountForeign) +
													erPurchaseEvent.SettlePurchaseReturnToPurchaseEventLine.OfType<PSettlePurchaseReturnEvent>().Sum(t => t.CachedTaxAmountForeign),
												InvoiceDiscounts = GetDiscountsForPayBillToPurchaseEventLine(
													this.companyFile,
													payBillEvent.PurchaseCardId,
													bill.PurchaseEventId,
													false),
												InvoiceDiscountsForeign = GetDiscountsForPayBillToPurchaseEventLine(
													this.companyFile,
													payBillEvent.PurchaseCardId,
													bill.PurchaseEventId,
													true),
												InvoicePayments = erPurchaseEvent == null ? 0 :
													erPurchaseEvent.AppliedAmount - (bill.Amount > 0 ? bill.Amount : (bill.Amount * -1m)) -
													(erPurchaseEvent.AppliedAmount != bill.Amount
												&& erPurchaseEvent.DeliveryAction == 0 ?
													sprtpels
													.ContainsKey(bill.PurchaseEventId) ?
													sprtpels[bill.PurchaseEventId].Amounts
													: 0
													: 0),
												InvoicePaymentsForeign = erPurchaseEvent == null ? 0 :
													erPurchaseEvent.AppliedAmountForeign - (bill.AmountForeign > 0 ?
													bill.AmountForeign : (bill.AmountForeign * -1m)) - (erPurchaseEvent.AppliedAmountForeign != bill.AmountForeign
												&& erPurchaseEvent.DeliveryAction == 0 ?
													sprtpels
													.ContainsKey(bill.PurchaseEventId) ?
													sprtpels[bill.PurchaseEventId].AmountsForeign
													: 0
													: 0),
												InvoiceTotalAmount = erPurchaseEvent == null || erPurchaseEvent.PurchaseOrigin == 2 ?
													decimal.Zero : erPurchaseEvent.CachedTaxAmount +
													erPurchaseEvent.CachedAmount,
												InvoiceTotalAmountForeign = erPurchaseEvent == null ? 0 :
													erPurchaseEvent.PurchaseOrigin == 2 ? decimal.Zero :
													erPurchaseEvent.CachedTaxAmountForeign +
													erPurchaseEvent.CachedAmountForeign,
												InvoiceTotalDebits = erPurchaseEvent == null ? 0 :
													erPurchaseEvent.AppliedAmount - bill.Amount,
												InvoiceTotalDebitsForeign = erPurchaseEvent == null ? 0 :
													erPurchaseEvent.AppliedAmountForeign - bill.AmountForeign,
												ForeignCurrencyId = foreignCurrencyId,
												Purchase = erPurchaseEvent == null || erPurchaseEvent.PurchaseOrigin == 2 ? string.Empty : erPurchaseEvent.Description,
												Suppliers = erPurchaseEvent == null || erPurchaseEvent.PurchaseOrigin == 2 ? "Finance Charges" : erPurchaseEvent.ReferenceForCard,
												Id = bill.LineNumber,
												CurrencyCode = erPurchaseEvent?.ForeignCurrencyCode ?? localCurrencyCode
											}).ToList();

					// The summary combines the event's cheque reference, memo, cached amount and
					// exchange rate with the joined category texts and the line list built above;
					// CountryName comes from programUnits.
					remittanceAdvices.Add(
						new FrmRemittanceAdviceSummary
						{
							SelectRecord = Convert.ToBoolean(0),
							Category = payBillEvent.PurchaseCategory?.Category?.CategoryNumber,
							CategoryBillLineNum = categoryBilLLineNum,
							CategoryBillLineDesc = categoryBillLineDesc,
							EventId = payBillEvent.PayBillEventId,
							Cheque = payBillEvent.Reference,
							ForeignCurrencyId = payBillEvent.ForeignCurrency?.ForeignCurrencyId,
							Date = payBillEvent.DateOccurred,
							PaymentMethod = payBillEvent.PaymentMethod.PaymentMethodName,
							Purchase = payBillEvent.Memo,
							Suppliers = suppliers[events.IndexOf(payBillEvent)],
							Amount = payBillEvent.CachedAmount,
							AmountForeign = payBillEvent.AmountForeign,
							Rate = payBillEvent.CurrencyExchangeRate?.ExchangeRate1,
							CurrencyCode = payBillEvent.ForeignCurrencyCode,
							PayBillEventLine = payBillEventLine,
							CountryName = programUnits.CountryName,
							TransactionType = ParentObjects.PayBill.ToString()
						});
				}
			}

			// Each pay-bill event adds exactly one summary, so the list is empty when no event
			// matches.
			return remittanceAdvices;
		}
		/// <summary>
		/// Returns the discounts recorded against one purchase event for one supplier as three
		/// concatenated groups. The first group holds discounts already tied to a payment on a pay
		/// bill for that supplier. The second holds unpaid discounts that pass the term check, and
		/// the third holds unpaid debit-memo discounts. Each call opens its own context, and
		/// GetRemittanceAdvicePayBills makes two calls for every advice line.
		/// </summary>
		private static IList<FrmRemittanceAdviceDiscount> GetDiscountsForPayBillToPurchaseEventLine(
			ICompanyFile companyFile,
			int supplierId,
			int purchaseEventId,
			bool foreignCurrencyAmount)
		{
			var discounts = new List<FrmRemittanceAdviceDiscount>();
			// These are the values that the current-discount query below matches against
			// InvoiceId.
			var activeDiscountTerms = new List<int> { 1, 2 };
			using (var context = new PresentationContext(companyFile))
			{
				// Keeps current discounts on this invoice whose payment chain leads to a pay-bill
				// event for the given supplier.
				var priorDiscounts = context.PDiscountEvents
					.Where(x => x.IsCurrent == true)
					.Where(discount => discount.PaymentEvent.PaymentToPurchaseTransactionToPayBillEventLine != null)
					.Where(discount => discount.Invoice.PurchaseEventId == purchaseEventId)
					.Where(discount => discount.PaymentEvent.PaymentToPurchaseTransactionToPayBillEventLine.PayBillEvent.PurchaseCardId == supplierId).ToList();
				var currentDiscounts = context.PDiscountEvents
					.Where(x => x.IsCurrent == true)
					.Where(discount => discount.PaymentEvent == null)
					.Where(discount => discount.InvoiceId == purchaseEventId)
					.Where(discount => activeDiscountTerms.Contains(discount.InvoiceId))
					.ToList();
				// Keeps unpaid current discounts on this invoice whose purchase event has
				// settle-return entries.
				var debitMemoDiscounts = context.PDiscountEvents
					.Where(x => x.IsCurrent == true)
					.Where(discount => discount.PaymentEvent == null)
					.Where(discount => discount.InvoiceId == purchaseEventId)
					.Where(discount => discount.PurchaseEvent.SettlePurchaseReturnToPurchaseEventLine != null)
					.ToList();
				// Each group is read again by its list of DiscountEventId values. Only the
				// prior-payment group carries a description, and this flag decides whether
				// AmountForeign is filled as well.
				if (foreignCurrencyAmount)
				{
					discounts = context.PDiscountEvents
						.Where(priorDiscount => priorDiscounts.Select(t => t.DiscountEventId).Contains(priorDiscount.DiscountEventId)).Select(t => new FrmRemittanceAdviceDiscount
						{
							DiscountDate = t.DiscountedDate,
							Description = t.DiscountDescription,
							Amount = t.Amount,
							AmountForeign = t.AmountForeign
						})
						.Concat(context.PDiscountEvents
						.Where(discount => currentDiscounts.Select(t => t.DiscountEventId).Contains(discount.DiscountEventId))
						.Select(t => new FrmRemittanceAdviceDiscount { DiscountDate = t.DiscountedDate, Amount = t.Amount, AmountForeign = t.AmountForeign }))
						.Concat(context.PDiscountEvents
						.Where(discount => debitMemoDiscounts.Select(t => t.DiscountEventId).Contains(discount.DiscountEventId))
						.Select(t => new FrmRemittanceAdviceDiscount { DiscountDate = t.DiscountedDate, Amount = t.Amount, AmountForeign = t.AmountForeign }))
						.ToList();
				}
				else
				{
					// Reads the same three groups as the foreign branch, but fills only the local
					// amounts.
					discounts = context.PDiscountEvents
						.Where(priorDiscount => priorDiscounts.Select(t => t.DiscountEventId).Contains(priorDiscount.DiscountEventId)).Select(t => new FrmRemittanceAdviceDiscount
						{
							DiscountDate = t.DiscountedDate,
							Description = t.DiscountDescription,
							Amount = t.Amount
						})
						.Concat(context.PDiscountEvents
						.Where(discount => currentDiscounts.Select(t => t.DiscountEventId).Contains(discount.DiscountEventId))
						.Select(t => new FrmRemittanceAdviceDiscount { DiscountDate = t.DiscountedDate, Amount = t.Amount }))
						.Concat(context.PDiscountEvents
						.Where(discount => debitMemoDiscounts.Select(t => t.DiscountEventId).Contains(discount.DiscountEventId))
						.Select(t => new FrmRemittanceAdviceDiscount { DiscountDate = t.DiscountedDate, Amount = t.Amount }))
						.ToList();
				}

			}

			// Empty when none of the three groups has a match.
			return discounts;
		}

		/// <summary>
		/// Returns at most NumberOfRecords purchase order or purchase events dated in the inclusive
		/// range. When PurchaseCategoryId is set, only orders with a line in that category are
		/// kept. Each order is mapped to a FrmItemPurchaseOrder with its lines, tax lines and
		/// first-line values.
		/// </summary>
		public IEnumerable<IFrmItemPurchaseOrder> GetItemPurchaseOrder(IFormFilterParameters parameters)
		{
			var formOrders = new List<IFrmItemPurchaseOrder>();
			using (var context = new PresentationContext(this.companyFile))
			{
				// Cards, locations, items, works units, categories, jobs and tax codes are
				// included for the mapping below. When SortBy is Date, the first sort key is
				// DateOccurred; otherwise it is the constant DateTime.MinValue, which leaves the
				// order to the ThenBy key. That key is PurchaseOrderNumber when SortBy asks for it
				// and the constant 0 otherwise. Take runs after sorting.
				var orders = context.PPurchaseOrderEvents
					.Where(x => x.BaseEventType == (int)BaseEventType.PPurchaseOrder || x.BaseEventType == (int)BaseEventType.PPurchase)
					.Include(x => x.ForeignCurrency).Include(t => t.DeliveryAddress).Include(t => t.PurchaseSplitCard)
					.Include(t => t.PurchaseBillingDetail)
					.Include(
						purchaseOrder =>
						purchaseOrder.PPurchaseOrderToPurchaseOrderLines.Select(order => order.PurchaseOrder.PurchaseCard))
					.Include(
						purchaseOrder =>
						purchaseOrder.PPurchaseOrderToPurchaseOrderLines.Select(
							order => order.PurchaseOrder.PurchaseSplitLocation))
					.Include(
						purchaseOrder =>
						purchaseOrder.PPurchaseOrderToPurchaseOrderLines.Select(
							order => order.PurchaseOrder.PurchaseOrderLines.Select(line => line.PurchaseItem)))
					.Include(
						purchaseOrder =>
						purchaseOrder.PPurchaseOrderToPurchaseOrderLines.Select(
							order => order.PurchaseOrder.PurchaseOrderLines.Select(line => line.WorksUnit)))
					.Include(
						purchaseOrder =>
						purchaseOrder.PPurchaseOrderToPurchaseOrderLines.Select(
							order => order.PurchaseOrder.PurchaseOrderLines.Select(line => line.Category)))
					.Include(
						purchaseOrder =>
						purchaseOrder.PPurchaseOrderToPurchaseOrderLines.Select(
							order => order.PurchaseOrder.PurchaseOrderLines.Select(line => line.Job)))
					.Include(
						purchaseOrder =>
						purchaseOrder.PPurchaseOrderToPurchaseOrderLines.Select(
							order => order.PurchaseOrder.PurchaseOrderLines.Select(line => line.PurchaseTaxCode)))
					.Where(t => t.DateOccurred >= parameters.StartDate)
					.Where(t => t.DateOccurred <= parameters.EndDate)
					.Where(t => t.PurchaseOrderNumber >= parameters.StartAccount || t.PurchaseOrderNumber <= parameters.EndAccount)
					.Where(
						t =>
						parameters.PurchaseCategoryId == null
						|| t.PurchaseOrderToPurchaseOrderLines.Select(line => line.PurchaseOrderLine.Category)
							.Any(category => category.CategoryId == parameters.PurchaseCategoryId))
					.OrderBy(parameters.SortBy.Equals(SortByType.Date) ? t => t.DateOccurred : (Expression<Func<PPurchaseOrderEvent, DateTime>>)(t => DateTime.MinValue))
					.ThenBy(parameters.SortBy.Equals(SortByType.PurchaseOrderNumber) ? t => t.PurchaseOrderNumber : (Expression<Func<PPurchaseOrderEvent, int?>>)(t => 0))
					.Take(parameters.NumberOfRecords)
					.ToList();

				// Category and exchange rate come from the first linked purchase order. Line types
				// and statuses are converted with Enum.Parse on the integer's text, which yields
				// the enum member with that number. On item lines a positive quantity fills
				// ShipNumber, a negative one fills BackNumber, and zero fills neither. FirstLine
				// and ProcessedSubTotalLineNumber come from the same FilterLines call, which takes
				// the smallest line number of the first order with lines and the type of its
				// lowest-numbered line.
				formOrders.AddRange(orders.Select(order => new FrmItemPurchaseOrder
				{
					SelectRecord = Convert.ToBoolean(0),
					OrderNo = order.PurchaseOrderNumber,
					OrderDate = order.DateOccurred,
					ShipVia = (Reporting.Forms.PurchaseOrders.ShipViaType)order.ShipViaType,
					ShippingMethodText = order?.ShippingMethodText,
					TrackingNumber = order?.ShippingTrackingNumber,
					Supplier = order.ReferenceForCard,
					Category = order.PPurchaseOrderToPurchaseOrderLines.Select(x => x.PurchaseOrder.Category).FirstOrDefault()?.CategoryNumber,
					IsTaxInclusive = order.IsTaxInclusive,
					PurchaseStatus = ReportPurchaseStatus(order.StatusIdForLines),
					OrderExchangeRate = order.PPurchaseOrderToPurchaseOrderLines.Select(x => x.PurchaseOrder.ForeignCurrency).FirstOrDefault()?.ExchangeRate,
					OrderForeignCurrencyId = order.ForeignCurrencyId,
					OrderForeignCurrencyCode = order.ForeignCurrency != null ? order.ForeignCurrency.ForeignCurrencyCode : localCurrencyCode,
					PurchaseOrderFormType = this.GetPurchaseFormTypeDescription(order.PurchaseOrderFormType),
					CountryName = programUnits.CountryName,
					CreatedFromQuote = order.CreatedFromQuoteEvent == null ? string.Empty : order.CreatedFromQuoteEvent.PurchaseOrderQuoteNumber.ToString(),
					TotalTax = order.PurchaseOrderToPurchaseOrderLines.Select(x => x.PurchaseOrder).Sum(x => x.CachedTaxTotal),
					TotalTaxForeign = order.PurchaseOrderToPurchaseOrderLines.Select(x => x.PurchaseOrder).Sum(x => x.CachedTaxTotalForeign),
					Remarks = order.Memo,
					Contact = order.ContactName,
					AppliedAmount = order.AppliedAmount,
					BackOrderNumber = order.BackOrderDeliveryEvent?.BackOrderDeliveryNumber.ToString(),
					LineData = order.PPurchaseOrderToPurchaseOrderLines.Select(x => x.PurchaseOrder)
						.SelectMany(purchaseOrder => purchaseOrder.PurchaseOrderLines)
						.Select(
							dl => new FrmItemPurchaseOrderLine
							{
								Description = dl.Category == null ? string.Empty : dl.Category.Description,
								LineNumber = dl.LineNumber,
								AppliedAmount = dl.AppliedAmount,
								AppliedAmountForeign = dl.AppliedAmountForeign,
								ShipQuatity = dl.Quantity,
								PurchaseLineType =
									(Reporting.Forms.PurchaseOrders.PurchaseLineType)
									Enum.Parse(
										typeof(Reporting.Forms.PurchaseOrders.PurchaseLineType),
										dl.LineType.ToString()),
								ItemNumber = dl.PurchaseItem == null ? string.Empty : dl.PurchaseItem.ItemNumber,
								ItemName = dl.ItemName,
								ItemDescription = dl.ItemDescription,
								TaxAmount = dl.TaxAmount,
								TaxAmountForeign = dl.TaxAmountForeign,
								TaxAmountTotal = dl.TaxAmountTotal,
								TaxAmountTotalForeign = dl.TaxAmountTotalForeign,
								Date = dl.PurchaseOrderLineDeliveryDate,
								TaxCodeName = dl.PurchaseTaxCode == null ? string.Empty : dl.PurchaseTaxCode.PurchaseTaxCodeName,
								SubTotalAmount = dl.LineType == (int)Reporting.Forms.PurchaseOrders.PurchaseLineType.SubTotal ? dl.SubTotalAmount : (decimal?)null,
								SubTotalAmountForeign = dl.LineType == (int)Reporting.Forms.PurchaseOrders.PurchaseLineType.SubTotal ? dl.SubTotalAmountForeign : (decimal?)null,
								ShipNumber = dl.LineType == (int)Reporting.Forms.PurchaseOrders.PurchaseLineType.Item && dl.Quantity > 0 ? dl.Quantity : (double?)null,
								BackNumber = dl.LineType == (int)Reporting.Forms.PurchaseOrders.PurchaseLineType.Item && dl.Quantity < 0 ? dl.Quantity : (double?)null,
								QuotedNumber = dl.LineType == (int)Reporting.Forms.PurchaseOrders.PurchaseLineType.Item && dl.QuantityQuoted > 0 ? dl.QuantityQuoted : (double?)null,
								JobNumber = dl.Job != null ? dl.Job.JobNumber : (int?)null,
								IsTaxInclusive = dl.IsTaxInclusive,
								IsDiscount = dl.QuoteAsPercentage,
								TotalAmount = dl.TotalAmount,
								TotalAmountForeign = dl.TotalAmountForeign,
								DoesNotAffectStock = dl.DoesNotAffectStock,
								SerialNumber = dl.SerialNumber,
								PurchaseLineStatusForBuy = (Reporting.Forms.PurchaseOrders.PurchaseLineStatus)
									Enum.Parse(
										typeof(Reporting.Forms.PurchaseOrders.PurchaseLineStatus),
										dl.PurchaseLineStatusForBuy.ToString()),
								Location = order.PurchaseSplitLocation == null ? string.Empty : order.PurchaseSplitLocation.LocationCode,
								UnitCode = dl.WorksUnit?.WorksUnitCode,
								UnitCount = dl.WorksUnit == null ? (int?)null : dl.WorksUnit.PurchaseOrderLines.Count,
								WorkUnitNumber = dl.WorksUnit?.WorksUnitNumber,
								DoesNotAffectCommittedCost = dl.PPurchaseOrderToPurchaseOrderLine?.IsCommittedCostStatusLine == true,
								FreeItemsQuantity = dl.PPurchaseOrderToPurchaseOrderLine?.FreeItemsQuantity,
								IsDiscountRowForDiscountLine = dl.PPurchaseOrderToPurchaseOrderLine?.IsDiscountRow == true,
								PurchaseLineStatusForSell = dl.PPurchaseOrderToPurchaseOrderLine?.PurchaseLineStatusForSell != null ? (Reporting.Forms.PurchaseOrders.PurchaseLineStatus)dl.PPurchaseOrderToPurchaseOrderLine.PurchaseLineStatusForSell.Value : (Reporting.Forms.PurchaseOrders.PurchaseLineStatus?)null,
								QuantityCommittedCost = dl.PPurchaseOrderToPurchaseOrderLine?.QuantityCommittedCost,
								QuantityNotInvoiced = dl.PPurchaseOrderToPurchaseOrderLine?.QuantityNotInvoiced,
								TaxCodeType = (TaxCodeType?)dl.PPurchaseOrderToPurchaseOrderLine?.TaxCodeType
							}).ToList(),
					TaxLines = this.GetTaxLinesForPurchases(parameters, order, LineType.Purchase, order.PPurchaseOrderToPurchaseOrderLines.Select(t => t.PurchaseOrder.PurchaseOrderLines).SelectMany(y => y).Select(t => t.LineNumber).ToList()),
					FirstLine = this.FilterLines(order.PPurchaseOrderToPurchaseOrderLines.Where(t => t.PurchaseOrder.PurchaseOrderLines.Count > 0).Select(t => t.PurchaseOrder.PurchaseOrderLines.Select(x => x.LineNumber).Distinct().Min()).FirstOrDefault(), order.PPurchaseOrderToPurchaseOrderLines.Select(x => x.PurchaseOrder.PurchaseOrderLines.OrderBy(t => t.LineNumber).Select(p => p.LineType).FirstOrDefault()).FirstOrDefault()),
					ProcessedSubTotalLineNumber = this.FilterLines(order.PPurchaseOrderToPurchaseOrderLines.Where(t => t.PurchaseOrder.PurchaseOrderLines.Count > 0).Select(t => t.PurchaseOrder.PurchaseOrderLines.Select(x => x.LineNumber).Distinct().Min()).FirstOrDefault(), order.PPurchaseOrderToPurchaseOrderLines.Select(x => x.PurchaseOrder.PurchaseOrderLines.OrderBy(t => t.LineNumber).Select(p => p.LineType).FirstOrDefault()).FirstOrDefault())
				}));
			}

			// Empty when no order passes the filters.
			return formOrders;
		}
	}
}
