/*
 * Builds the customer-side sales report rows: customer payments, sales register detail, invoice
 * transactions, referral source summaries, unbilled reimbursable expenses and time billing detail.
 * Each report method opens its own flat data context and loads the event and line rows it needs.
 * It then filters and orders them in memory and, in most reports, fetches the referenced cards in
 * one query before projecting to report rows. Where the code here applies a date range itself, the
 * range runs from the start of the first day up to, but not including, the start of the day after
 * the last. Line tax comes from a per-call lookup built by GetLineTaxes and read through LineTax.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        #region Customer payments

        /// <summary>
        /// The customer payments dated in the range, one row for each invoice or order they pay:
        /// what was paid, the sale's total, and how the payment was made.
        /// </summary>
        internal IEnumerable<IRptSalesCustomerPayment> GetSalesCustomerPayment(DateTime fromDate, DateTime toDate)
        {
            // Passing false keeps payments to both invoices and sale orders, whatever the
            // invoice's state.
            return GetCustomerPayments(fromDate, toDate, false);
        }

        /// <summary>The rows of GetSalesCustomerPayment for the invoices that are now closed.</summary>
        internal IEnumerable<IRptSalesCustomerPayment> GetCustomerPaymentClosedInvoices(DateTime fromDate, DateTime toDate)
        {
            // Passing true drops order payments in the query and open invoices after loading.
            return GetCustomerPayments(fromDate, toDate, true);
        }

        /// <summary>
        /// Shared by both payment reports; closedInvoicesOnly only narrows the rows, and the
        /// projection is the same either way.
        /// </summary>
        private IEnumerable<IRptSalesCustomerPayment> GetCustomerPayments(DateTime fromDate, DateTime toDate, bool closedInvoicesOnly)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Times are dropped from both ends and the upper bound is exclusive, so every
                // payment on the last day is kept; for example, toDate 31 March 15:00 gives an
                // upper bound of 1 April 00:00.
                var from = fromDate.Date;
                var to = toDate.Date.AddDays(1);
                // The type, date and order-line conditions run in the database. The closed-invoice
                // check runs after ToList on the loaded Sale, which is null for order lines.
                // Ordering by RecordID after the date keeps same-day payments in a stable order.
                var lines = context.GetTable<PFBusinessEventLine>()
                    .Where(l => l.BusinessEvent.Type == PReceivePaymentEvent.PReceivePaymentEvent_TypeId &&
                                l.BusinessEvent.DateOccurred >= from && l.BusinessEvent.DateOccurred < to &&
                                (l.Type == PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId ||
                                 (!closedInvoicesOnly && l.Type == PReceivePaymentToSaleOrderLine.PReceivePaymentToSaleOrderLine_TypeId)))
                    .Select(l => new
                    {
                        Payment = l.BusinessEvent,
                        l.BusinessEvent.PaymentDetails,
                        MethodDescription = l.BusinessEvent.PaymentDetails.PaymentMethod.Description,
                        l.Amount,
                        l.AmountForeign,
                        Sale = l.SaleEvent,
                        Order = l.SaleOrder
                    })
                    .ToList()
                    .Where(l => !closedInvoicesOnly || (l.Sale != null && l.Sale.CachedDateClosed != null))
                    .OrderBy(l => l.Payment.DateOccurred).ThenBy(l => l.Payment.RecordID)
                    .ToList();

                // Payments without a card contribute no id, and Distinct means each card is
                // fetched once even when it pays several invoices.
                var cardIds = lines.Select(l => l.Payment.CardId).Where(c => c != null).Select(c => c.Value).Distinct().ToList();
                // The currency is included because the row's Currency is read from the card's
                // currency after the context query has run.
                var cards = context.GetCardQuery(null).Include(c => c.Currency).Where(c => cardIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
                // The result is keyed by card id, as read when BillingAddress is filled; a card
                // with no entry gets a null address.
                var addresses = GetFirstAddresses(context, cardIds);
                // This is the fallback currency for rows whose card is missing or has no currency
                // of its own.
                var localCurrency = CompanySettingsHelper.GetLocalCurrency(context);

                // The counter is captured by the projection and advanced only when the final
                // ToList enumerates it, so Id runs 1, 2, 3… in the date-then-record order of
                // lines.
                var id = 1;
                return lines.Select(l =>
                {
                    // The card stays null both when the payment has no card and when the card was
                    // not returned by the card query.
                    var card = l.Payment.CardId != null ? cards.GetValueOr(l.Payment.CardId.Value, (PFCard)null) : null;
                    // The payment's foreign currency is used for every amount on the row,
                    // including the sale or order totals.
                    var currencyId = l.Payment.ForeignCurrencyId;
                    // SaleAmount includes tax: a sale of 100 with tax 10 reports 110. Tax is
                    // filled only for invoices. Status is Order when there is no invoice, and
                    // Closed or Open by the invoice's closed date.
                    return new RptSalesCustomerPayment
                    {
                        Id = id++,
                        RecordID = l.Payment.RecordID,
                        ReceiptNo = l.Payment.Description,
                        DateOccurred = l.Payment.DateOccurred,
                        Memo = l.Payment.Memo,
                        Card = card.ToRptCardSummary(),
                        BillingAddress = card != null ? addresses.GetValueOr(card.RecordID, (RptAddresses)null) : null,
                        Notes = card?.Notes,
                        AmountPaid = new AmountValue(l.Amount ?? 0, l.AmountForeign, currencyId),
                        InvoiceNo = l.Sale?.Description ?? l.Order?.Description,
                        SaleAmount = l.Sale != null
                            ? new AmountValue((l.Sale.CachedAmount ?? 0) + (l.Sale.CachedTaxAmount ?? 0), (l.Sale.CachedAmountForeign ?? 0) + (l.Sale.CachedTaxAmountForeign ?? 0), currencyId)
                            : l.Order != null ? new AmountValue(l.Order.CachedAmount + l.Order.CachedTaxAmount, l.Order.CachedAmountForeign + l.Order.CachedTaxAmountForeign, currencyId) : null,
                        Tax = l.Sale != null ? new AmountValue(l.Sale.CachedTaxAmount ?? 0, l.Sale.CachedTaxAmountForeign, currencyId) : null,
                        ReferenceForCard = l.Sale?.ReferenceForCard ?? l.Order?.ReferenceForCard,
                        PromisedDate = l.Sale?.PromisedDate ?? l.Order?.PromisedDate,
                        Status = l.Sale == null ? SaleReportStatus.Order : l.Sale.CachedDateClosed != null ? SaleReportStatus.Closed : SaleReportStatus.Open,
                        PaymentMethod = l.MethodDescription,
                        PaymentNotes = l.PaymentDetails?.Notes,
                        CreditCardName = l.PaymentDetails?.CardName,
                        CreditCardNo = l.PaymentDetails?.CardNumber,
                        AuthCode = l.PaymentDetails?.AuthorisationCode,
                        ChequeNo = l.PaymentDetails?.ChequeNumber,
                        BSB = l.PaymentDetails?.BankNumber,
                        AccountNo = l.PaymentDetails?.AccountNumber,
                        AccountName = l.PaymentDetails?.AccountName,
                        Currency = card?.Currency != null ? (VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common.IRptCurrency)card.Currency.ToRptCurrency() : localCurrency
                    };
                }).Cast<IRptSalesCustomerPayment>().ToList();
            }
        }

        #endregion Customer payments

        #region Sales register

        /// <summary>
        /// The lines of the invoices dated in the range, one row each, with the sale they belong
        /// to; the kind of line decides the layout the row reports.
        /// </summary>
        internal IEnumerable<IRptCustomerSaleDetail> GetSalesRegisterDetail(DateTime fromDate, DateTime toDate)
        {
            // The context is disposed when the method returns, so every query result is
            // materialised first.
            using (var context = CreateEFFlatDataContext())
            {
                // Keyed by RecordID so each line can find its sale without a further query; All
                // means no status filter is applied.
                var sales = GetSaleEvents(context, fromDate, toDate, SaleReportStatus.All).ToDictionary(s => s.RecordID);
                var saleIds = sales.Keys.ToList();
                // Maps each reported line type to the report layout it produces. Only these types
                // are queried, so other line types on the same invoices never appear.
                var lineTypes = new Dictionary<int, SaleReportType>
                {
                    { PSaleEventItemLine.PSaleEventItemLine_TypeId, SaleReportType.ItemInvoice },
                    { PSaleEventMiscellaneousLine.PSaleEventMiscellaneousLine_TypeId, SaleReportType.ServiceInvoice },
                    { PSaleEventProfessionalLine.PSaleEventProfessionalLine_TypeId, SaleReportType.ProfessionalInvoice },
                    { PSaleEventTimeBillingLine.PSaleEventTimeBillingLine_TypeId, SaleReportType.TimeInvoice },
                    { PSaleEventHistoricalLine.PSaleEventHistoricalLine_TypeId, SaleReportType.Historical }
                };
                var typeIds = lineTypes.Keys.ToList();
                // The sale id and type lists are used as in-list conditions in the query. The tax
                // code is read through the line's tax transaction. Ordering by sale and then line
                // number keeps each invoice's lines together and in entry order.
                var lines = context.GetTable<PFBusinessEventLine>()
                    .Where(l => l.ParentBusinessEventId != null && saleIds.Contains(l.ParentBusinessEventId.Value) && typeIds.Contains(l.Type))
                    .Select(l => new { Line = l, TaxCode = l.TaxTransaction.TaxCode.Code })
                    .ToList()
                    .OrderBy(l => l.Line.ParentBusinessEventId).ThenBy(l => l.Line.LineNumber)
                    .ToList();
                // Holds the summed components of every tax transaction, read per line through
                // LineTax.
                var taxes = GetLineTaxes(context);

                var currency = CompanySettingsHelper.GetLocalCurrency(context);
                // Each line becomes a tuple of the built row, the sale's terms id and its date.
                // FillCustomerSales receives these tuples with the local currency and returns the
                // rows that are numbered below.
                var rows = FillCustomerSales(context, lines.Select(l =>
                {
                    // The indexer cannot miss, because lines were selected only for parents in
                    // sales.
                    var sale = sales[l.Line.ParentBusinessEventId.Value];
                    // CardId.Value requires every sale returned here to have a card; a sale
                    // without one would throw. SaleAmount excludes tax, and TotalAmount adds it,
                    // so 200 plus 20 gives 220. AppliedAmount adds applied and allocated, so 60
                    // and 20 give 80. Missing salesperson, category, referral and shipping ids
                    // become 0.
                    var row = new RptCustomerSaleDetail(sale.RecordID, sale.Description, sale.CardId.Value, sale.DateOccurred, lineTypes[l.Line.Type])
                    {
                        SaleAmount = new AmountValue(sale.CachedAmount ?? 0, sale.CachedAmountForeign, sale.ForeignCurrencyId),
                        TaxAmount = new AmountValue(sale.CachedTaxAmount ?? 0, sale.CachedTaxAmountForeign, sale.ForeignCurrencyId),
                        TotalAmount = new AmountValue((sale.CachedAmount ?? 0) + (sale.CachedTaxAmount ?? 0), (sale.CachedAmountForeign ?? 0) + (sale.CachedTaxAmountForeign ?? 0), sale.ForeignCurrencyId),
                        AppliedAmount = new AmountValue((sale.AppliedAmount ?? 0) + (sale.AllocatedAmount ?? 0), (sale.AppliedAmountForeign ?? 0) + (sale.AllocatedAmountForeign ?? 0), sale.ForeignCurrencyId),
                        DatePromised = sale.PromisedDate,
                        ReferenceForCard = sale.ReferenceForCard,
                        SalePersonId = sale.SalesPersonId ?? 0,
                        CategoryId = sale.CategoryId ?? 0,
                        ReferralSourceId = sale.ReferralSourceId ?? 0,
                        ShippingMethodId = sale.ShippingMethodId ?? 0,
                        ForeignCurrencyId = sale.ForeignCurrencyId,
                        ForeignCurrencyCode = sale.ForeignCurrencyCode,
                        ShipToAddress = sale.Address,
                        Memo = sale.Memo,
                        Comment = sale.Comment,
                        LineDescription = l.Line.Description,
                        LineAmount = new AmountValue(l.Line.Amount ?? 0, l.Line.AmountForeign, sale.ForeignCurrencyId),
                        LineTaxAmount = LineTax(taxes, l.Line.TaxTransactionId, sale.ForeignCurrencyId),
                        TaxCode = l.TaxCode,
                        UnitCount = l.Line.UnitCount,
                        PercentDiscount = l.Line.PercentDiscount,
                        ItemId = l.Line.ItemId,
                        ActivityId = l.Line.ActivityId,
                        AccountId = l.Line.AccountId,
                        JobId = l.Line.JobId,
                        LocationId = l.Line.LocationId
                    };
                    // The terms id and date travel beside the row rather than on it, for
                    // FillCustomerSales to use.
                    return (row, sale.TermsId, sale.DateOccurred);
                }), currency);

                // Ids are assigned after FillCustomerSales, so they follow the order of the rows
                // it returns.
                var id = 1;
                rows.ForEach(r => r.Id = id++);
                return rows.Cast<IRptCustomerSaleDetail>().ToList();
            }
        }

        /// <summary>
        /// The invoices (charges) and the customer payments towards them, dated in the range, in
        /// invoice number order. With a source journal only the transactions posted to that
        /// journal are kept.
        /// </summary>
        internal IEnumerable<IRptSalesInvoiceTransactions> GetSalesInvoiceTransactions(DateTime fromDate, DateTime toDate, int? sourceJournal)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Same whole-day range as the payment reports; it bounds the payment query here,
                // while sales are bounded by GetSaleEvents.
                var from = fromDate.Date;
                var to = toDate.Date.AddDays(1);
                // A null set means no journal filter. Otherwise the set holds the id of every
                // business event posted to that journal type, over all dates, so lookups stay
                // cheap.
                var journalEvents = sourceJournal == null
                    ? null
                    : context.GetTable<PFJournalTransaction>()
                        .Where(j => j.JournalType == sourceJournal && j.BusinessEventId != null)
                        .Select(j => j.BusinessEventId.Value)
                        .ToList()
                        .ToHashSet();

                // A sale is kept only when a journal transaction of the chosen type points at it.
                var sales = GetSaleEvents(context, fromDate, toDate, SaleReportStatus.All)
                    .Where(s => journalEvents == null || journalEvents.Contains(s.RecordID))
                    .ToList();
                // Only payment-to-invoice lines are read, so order payments never appear. A
                // payment is bounded by its own date, so its invoice may lie outside the range and
                // have no charge row.
                var payments = context.GetTable<PFBusinessEventLine>()
                    .Where(l => l.Type == PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId &&
                                l.BusinessEvent.DateOccurred >= from && l.BusinessEvent.DateOccurred < to)
                    .Select(l => new { Line = l, Payment = l.BusinessEvent, Sale = l.SaleEvent })
                    .ToList()
                    .Where(p => journalEvents == null || journalEvents.Contains(p.Payment.RecordID))
                    .ToList();

                // CardId.Value assumes every sale has a card; payments without one are skipped so
                // their null never reaches the query.
                var cardIds = sales.Select(s => s.CardId.Value).Concat(payments.Where(p => p.Payment.CardId != null).Select(p => p.Payment.CardId.Value)).Distinct().ToList();
                var cards = context.GetCardQuery(null).Where(c => cardIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);

                // Charge rows use the sale's RecordID as Id and carry the total with tax as both
                // Amount and InvoiceAmount.
                var list = sales.Select(s => new RptSalesInvoiceTransactions
                {
                    Id = s.RecordID,
                    BusEventId = s.RecordID,
                    DrillDownId = s.RecordID,
                    BusEventType = s.Type,
                    CardId = s.CardId.Value,
                    Card = cards.GetValueOr(s.CardId.Value, (PFCard)null).ToRptCardSummary(),
                    InvoiceNo = s.Description,
                    EventId = s.Description,
                    DateOccurred = s.DateOccurred,
                    Memo = s.Memo,
                    CustomerPONo = s.ReferenceForCard,
                    Amount = new AmountValue((s.CachedAmount ?? 0) + (s.CachedTaxAmount ?? 0), (s.CachedAmountForeign ?? 0) + (s.CachedTaxAmountForeign ?? 0), s.ForeignCurrencyId),
                    InvoiceAmount = new AmountValue((s.CachedAmount ?? 0) + (s.CachedTaxAmount ?? 0), (s.CachedAmountForeign ?? 0) + (s.CachedTaxAmountForeign ?? 0), s.ForeignCurrencyId),
                    IsCharges = true,
                    Status = s.CachedDateClosed != null ? SaleReportStatus.Closed : SaleReportStatus.Open,
                    PromisedDate = s.PromisedDate,
                    CategoryId = s.CategoryId,
                    SalespersonId = s.SalesPersonId,
                    TermsId = s.TermsId,
                    ForeignCurrencyId = s.ForeignCurrencyId,
                    ForeignCurrencyCode = s.ForeignCurrencyCode
                }).ToList();

                // Payment rows use the payment line's RecordID as Id. Amount is only what this
                // line paid, while InvoiceAmount is the paid invoice's total in the invoice's own
                // currency. A payment without a card gets CardId 0 and no card summary.
                list.AddRange(payments.Select(p => new RptSalesInvoiceTransactions
                {
                    Id = p.Line.RecordID,
                    BusEventId = p.Payment.RecordID,
                    DrillDownId = p.Payment.RecordID,
                    BusEventType = p.Payment.Type,
                    BusEventLineType = p.Line.Type,
                    ParentBusinessEventId = p.Line.ParentBusinessEventId,
                    CardId = p.Payment.CardId ?? 0,
                    Card = p.Payment.CardId != null ? cards.GetValueOr(p.Payment.CardId.Value, (PFCard)null).ToRptCardSummary() : null,
                    InvoiceNo = p.Sale?.Description,
                    EventId = p.Payment.Description,
                    DateOccurred = p.Payment.DateOccurred,
                    Memo = p.Payment.Memo,
                    Amount = new AmountValue(p.Line.Amount ?? 0, p.Line.AmountForeign, p.Payment.ForeignCurrencyId),
                    InvoiceAmount = p.Sale != null
                        ? new AmountValue((p.Sale.CachedAmount ?? 0) + (p.Sale.CachedTaxAmount ?? 0), (p.Sale.CachedAmountForeign ?? 0) + (p.Sale.CachedTaxAmountForeign ?? 0), p.Sale.ForeignCurrencyId)
                        : null,
                    IsCharges = false,
                    ForeignCurrencyId = p.Payment.ForeignCurrencyId,
                    ForeignCurrencyCode = p.Payment.ForeignCurrencyCode
                }));

                // Sorting by invoice number groups each invoice's charge and payments. Charges
                // come first because true sorts after false and the order is descending. Payments
                // follow by date, for example invoice 00012 on 3 March, then its payments on 5 and
                // 9 March. Numbers compare as text, and rows with no invoice number sort first.
                return list.OrderBy(t => t.InvoiceNo).ThenByDescending(t => t.IsCharges).ThenBy(t => t.DateOccurred)
                    .Cast<IRptSalesInvoiceTransactions>().ToList();
            }
        }

        #endregion Sales register

        #region Referral sources, reimbursable expenses, activities

        /// <summary>
        /// The invoices of the range with a referral source, kept by every filter that is given:
        /// referral sources, status, the total with tax, the invoice number and the customer's
        /// reference (both as text ranges), the promised date, categories, salespersons and
        /// shipping methods. A null or empty filter keeps everything.
        /// </summary>
        internal IEnumerable<IRptReferralSourceSummary> GetReferralSourceSummary(DateTime fromDate, DateTime toDate,
            IEnumerable<int> referralSourceFilter, SaleReportStatus salesReportStatus, decimal? amountFilterFrom, decimal? amountFilterTo,
            string idFilterFrom, string idFilterTo, string referenceForCardFromFilter, string referenceForCardToFilter,
            DateTime? promisedDateFrom, DateTime? promisedDateTo, IEnumerable<int> categoriesFilter, IEnumerable<int> employeeFilter,
            IEnumerable<int> shipViaFilter)
        {
            // A null or empty filter keeps every value. Otherwise the value must be present and
            // listed: with the filter {3, 7}, a value of 7 is kept, while 5 and null are dropped.
            bool Keeps(IEnumerable<int> filter, int? value) => filter == null || !filter.Any() || (value != null && filter.Contains(value.Value));
            // Both bounds are inclusive, case-insensitive and compared character by character; an
            // empty bound is open and a null value counts as empty text. So with the range INV100
            // to INV200, inv150 is kept, and so is INV1000, because its fourth character 1 is
            // below 2.
            bool InRange(string value, string low, string high) =>
                (string.IsNullOrEmpty(low) || string.Compare(value ?? string.Empty, low, StringComparison.OrdinalIgnoreCase) >= 0) &&
                (string.IsNullOrEmpty(high) || string.Compare(value ?? string.Empty, high, StringComparison.OrdinalIgnoreCase) <= 0);

            using (var context = CreateEFFlatDataContext())
            {
                // Loads every referral source once, so names can be read both for sorting and for
                // the rows without further queries.
                var sources = context.GetTable<PFReferralSource>().ToList().ToDictionary(r => r.RecordID, r => r.Description);
                var id = 1;
                // The total with tax is computed once per sale and reused for the amount filter,
                // which compares the local total, and for the row values. A promised-date bound
                // drops sales with no promised date, because a comparison with null is false. Rows
                // are sorted by source name, then invoice number, before Id is numbered, so Ids
                // follow the printed order.
                return GetSaleEvents(context, fromDate, toDate, salesReportStatus)
                    .Where(s => s.ReferralSourceId != null)
                    .Select(s => new { Sale = s, Total = (s.CachedAmount ?? 0) + (s.CachedTaxAmount ?? 0), TotalForeign = (s.CachedAmountForeign ?? 0) + (s.CachedTaxAmountForeign ?? 0) })
                    .Where(s => Keeps(referralSourceFilter, s.Sale.ReferralSourceId) &&
                                (amountFilterFrom == null || s.Total >= amountFilterFrom) &&
                                (amountFilterTo == null || s.Total <= amountFilterTo) &&
                                InRange(s.Sale.Description, idFilterFrom, idFilterTo) &&
                                InRange(s.Sale.ReferenceForCard, referenceForCardFromFilter, referenceForCardToFilter) &&
                                (promisedDateFrom == null || s.Sale.PromisedDate >= promisedDateFrom) &&
                                (promisedDateTo == null || s.Sale.PromisedDate <= promisedDateTo) &&
                                Keeps(categoriesFilter, s.Sale.CategoryId) &&
                                Keeps(employeeFilter, s.Sale.SalesPersonId) &&
                                Keeps(shipViaFilter, s.Sale.ShippingMethodId))
                    .OrderBy(s => sources.GetValueOr(s.Sale.ReferralSourceId.Value, string.Empty)).ThenBy(s => s.Sale.Description)
                    .Select(s => new RptReferralSourceSummary
                    {
                        Id = id++,
                        GrandReferralSourceCacheId = s.Sale.ReferralSourceId.Value,
                        ReferrralSourceId = s.Sale.ReferralSourceId.Value,
                        ReferralSourceName = sources.GetValueOr(s.Sale.ReferralSourceId.Value, (string)null),
                        Amount = s.Total,
                        AmountForeign = s.Sale.ForeignCurrencyId != null ? s.TotalForeign : (decimal?)null,
                        AmountValue = new AmountValue(s.Total, s.TotalForeign, s.Sale.ForeignCurrencyId),
                        ForeignCurrencyId = s.Sale.ForeignCurrencyId,
                        ForeignCurrencyCode = s.Sale.ForeignCurrencyCode,
                        ReferenceForCard = s.Sale.ReferenceForCard,
                        EventIdentifier = s.Sale.Description
                    })
                    .Cast<IRptReferralSourceSummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// The purchase lines on jobs that track reimbursements which have not been billed to the
        /// job's customer yet, with the supplier, job, customer and item.
        /// </summary>
        internal IEnumerable<IRptCustomerReimbursableExpenses> GetCustomerReimbursableExpenses()
        {
            // There is no date range: every unreimbursed line on a tracking job is reported,
            // whenever it was purchased.
            using (var context = CreateEFFlatDataContext())
            {
                // Only purchase lines are read. The job conditions go through the line's job, and
                // the reimbursement flag is checked on the line itself. Rows are grouped by job
                // identifier, then ordered by purchase date and line record.
                var lines = context.GetTable<PFBusinessEventLine>()
                    .Where(l => l.BusinessEvent.Type == PPurchaseEvent.PPurchaseEvent_TypeId && l.JobId != null &&
                                l.Job.IsTrackReimbursements && !l.IsReimbursed)
                    .Select(l => new { Line = l, Purchase = l.BusinessEvent, l.Job, l.Item })
                    .ToList()
                    .OrderBy(l => l.Job.Identifier).ThenBy(l => l.Purchase.DateOccurred).ThenBy(l => l.Line.RecordID)
                    .ToList();

                // Supplier and job customer ids are gathered together so both kinds of card come
                // back in one query.
                var cardIds = lines.SelectMany(l => new[] { l.Purchase.CardId, l.Job.CustomerCardId }).Where(c => c != null).Select(c => c.Value).Distinct().ToList();
                var cards = context.GetCardQuery(null).Where(c => cardIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
                // Returns null for a missing id and for an id the card query did not return.
                RptCardSummary Card(int? cardId) => cardId != null && cards.ContainsKey(cardId.Value) ? cards[cardId.Value].ToRptCardSummary() : null;

                return lines.Select(l =>
                {
                    // The job's customer, not the supplier, supplies the custom list and field
                    // columns; with no customer these stay null.
                    var customer = Card(l.Job.CustomerCardId);
                    return new RptCustomerReimbursableExpenses
                    {
                        Id = l.Line.RecordID,
                        Supplier = Card(l.Purchase.CardId),
                        Job = PresentationDomainReportEntityFactory.CreateRptJob(l.Job),
                        LinkedCustomer = customer,
                        Description = l.Line.Description,
                        DateInvoice = l.Purchase.DateOccurred,
                        Cost = l.Line.Amount,
                        IsReimburse = l.Line.IsReimbursed,
                        JournalMemo = l.Purchase.Memo,
                        PurchaseNumber = l.Purchase.Description,
                        SupplierInvNumber = l.Purchase.ReferenceForCard,
                        CustomList1 = customer?.CustomList1,
                        CustomList2 = customer?.CustomList2,
                        CustomList3 = customer?.CustomList3,
                        CustomField1 = customer?.CustomField1,
                        CustomField2 = customer?.CustomField2,
                        CustomField3 = customer?.CustomField3,
                        ItemNumber = l.Item?.ItemNumber,
                        ItemName = l.Item?.ItemName
                    };
                }).Cast<IRptCustomerReimbursableExpenses>().ToList();
            }
        }

        /// <summary>
        /// The time billing lines of the invoices of the range, one row each, kept by the status
        /// and by every id filter that is given (activities, salespersons, referral sources,
        /// categories, shipping methods); a null or empty filter keeps everything.
        /// </summary>
        internal IEnumerable<IRptActivitySaleDetail> GetActivitySaleDetail(DateTime fromDate, DateTime toDate, SaleReportStatus status,
            IEnumerable<int> activityIdsToFilter, IEnumerable<int> employeeIdsToFilter, IEnumerable<int> referralIdsToFilter,
            IEnumerable<int> categoryIdsToFilter, IEnumerable<int> shippingMethodIdsToFilter)
        {
            // Same rule as in the referral summary: a null or empty filter keeps everything, and a
            // null value passes only such a filter.
            bool Keeps(IEnumerable<int> filter, int? value) => filter == null || !filter.Any() || (value != null && filter.Contains(value.Value));

            using (var context = CreateEFFlatDataContext())
            {
                // The sale-level filters run in memory on the sales GetSaleEvents returns for the
                // range and status; the activity filter applies to lines further down.
                var sales = GetSaleEvents(context, fromDate, toDate, status)
                    .Where(s => Keeps(employeeIdsToFilter, s.SalesPersonId) && Keeps(referralIdsToFilter, s.ReferralSourceId) &&
                                Keeps(categoryIdsToFilter, s.CategoryId) && Keeps(shippingMethodIdsToFilter, s.ShippingMethodId))
                    .ToDictionary(s => s.RecordID);
                var saleIds = sales.Keys.ToList();
                // Only time billing lines of the kept sales are read. The activity filter is
                // applied after loading, and lines stay in invoice and line-number order.
                var lines = context.GetTable<PFBusinessEventLine>()
                    .Where(l => l.Type == PSaleEventTimeBillingLine.PSaleEventTimeBillingLine_TypeId && l.ParentBusinessEventId != null &&
                                saleIds.Contains(l.ParentBusinessEventId.Value))
                    .Select(l => new { Line = l, TaxCode = l.TaxTransaction.TaxCode.Code })
                    .ToList()
                    .Where(l => Keeps(activityIdsToFilter, l.Line.ActivityId))
                    .OrderBy(l => l.Line.ParentBusinessEventId).ThenBy(l => l.Line.LineNumber)
                    .ToList();

                var taxes = GetLineTaxes(context);
                // Salesperson ids are fetched from the card table alongside the customers, so both
                // summaries come from one query; the addresses use the same list of ids.
                var cardIds = sales.Values.SelectMany(s => new[] { s.CardId, s.SalesPersonId }).Where(c => c != null).Select(c => c.Value).Distinct().ToList();
                var cards = context.GetCardQuery(null).Where(c => cardIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
                var addresses = GetFirstAddresses(context, cardIds);
                RptCardSummary Card(int? cardId) => cardId != null && cards.ContainsKey(cardId.Value) ? cards[cardId.Value].ToRptCardSummary() : null;

                var id = 1;
                return lines.Select(l =>
                {
                    // This lookup always succeeds, because lines were chosen by the kept sale ids.
                    var sale = sales[l.Line.ParentBusinessEventId.Value];
                    // Quantity turns a missing unit count into 0, while the nested line keeps the
                    // raw, possibly null, count. The amount appears on both the row and its line,
                    // in the sale's currency.
                    return new RptActivitySaleDetail(sale)
                    {
                        Id = id++,
                        Customer = Card(sale.CardId),
                        SalePerson = Card(sale.SalesPersonId),
                        BillingAddress = sale.CardId != null ? addresses.GetValueOr(sale.CardId.Value, (RptAddresses)null) : null,
                        ActivityId = l.Line.ActivityId,
                        Quantity = l.Line.UnitCount ?? 0,
                        Amount = new AmountValue(l.Line.Amount ?? 0, l.Line.AmountForeign, sale.ForeignCurrencyId),
                        Line = new RptActivitySaleLine(l.Line.Description, l.Line.JobId)
                        {
                            Date = l.Line.Date,
                            ActivityId = l.Line.ActivityId,
                            UnitCount = l.Line.UnitCount,
                            Amount = new AmountValue(l.Line.Amount ?? 0, l.Line.AmountForeign, sale.ForeignCurrencyId),
                            TaxCode = l.TaxCode,
                            TaxAmount = LineTax(taxes, l.Line.TaxTransactionId, sale.ForeignCurrencyId),
                            LocationId = l.Line.LocationId
                        }
                    };
                }).Cast<IRptActivitySaleDetail>().ToList();
            }
        }

        /// <summary>The tax of each tax transaction: the sum of its components.</summary>
        private static Dictionary<int, (decimal Amount, decimal AmountForeign)> GetLineTaxes(IEFFlatPresentationContext context)
        {
            // Every tax component row is loaded and grouped in memory, not only those of the lines
            // being reported. Components of 5.00 and 2.50 on one transaction give 7.50, and
            // foreign amounts are summed the same way.
            return context.GetTable<PFTaxTransactionComponent>()
                .Select(c => new { c.TaxTransactionId, c.Amount, c.AmountForeign })
                .ToList()
                .GroupBy(c => c.TaxTransactionId)
                .ToDictionary(g => g.Key, g => (g.Sum(c => c.Amount), g.Sum(c => c.AmountForeign)));
        }

        /// <summary>The tax of a line; zero for a line without a tax transaction.</summary>
        private static AmountValue LineTax(Dictionary<int, (decimal Amount, decimal AmountForeign)> taxes, int? taxTransactionId, int? foreignCurrencyId)
        {
            // A line with no tax transaction, or one without components, falls back to zero in
            // both currencies instead of failing. The amount is tagged with the sale's foreign
            // currency, as the line amounts are.
            var tax = taxTransactionId != null ? taxes.GetValueOr(taxTransactionId.Value, (Amount: 0m, AmountForeign: 0m)) : (Amount: 0m, AmountForeign: 0m);
            return new AmountValue(tax.Amount, tax.AmountForeign, foreignCurrencyId);
        }

        #endregion Referral sources, reimbursable expenses, activities
    }
}
