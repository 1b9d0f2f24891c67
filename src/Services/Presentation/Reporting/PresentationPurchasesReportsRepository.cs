using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using VALNEVIK.Huxley.Presentation.Core.Enums;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Reads the purchases reports: the bills, orders and quotes of the suppliers, their
    /// payments, and the payables ageing and to-do lists, the way the sales reports repository
    /// reads the same kind of data for customers.
    /// </summary>
    public partial class PresentationPurchasesReportsRepository : PresentationRepositoryBase
    {
        internal PresentationPurchasesReportsRepository(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        #region Purchases by supplier

        /// <summary>
        /// The bills, orders and quotes of the range, by date: bills for All, Bill, Open and Closed
        /// (the last two keep only the open or the closed bills), orders for All and Order, quotes
        /// for All and Quote. With selected cards only the purchases of those suppliers are kept.
        /// </summary>
        internal IEnumerable<IRptSupplierPurchasesSummary> GetSupplierPurchaseSummary(DateTime fromDate, DateTime toDate, PurchaseReportStatus status, IEnumerable<int> selectedCards)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var purchases = GetPurchases(context, fromDate, toDate, status, selectedCards);
                var cards = GetCards(context, purchases.Select(p => p.CardId));
                var terms = context.GetTable<PFTerm>().ToList().ToDictionary(t => t.RecordID);
                return purchases.Select(p => (IRptSupplierPurchasesSummary)new RptSupplierPurchasesSummary
                {
                    Id = p.Id,
                    CardId = p.CardId,
                    Card = cards[p.CardId].ToRptCardSummary(),
                    PurchaseNo = p.Description,
                    SupplierInvNo = p.ReferenceForCard,
                    DateOccurred = p.DateOccurred,
                    DueDate = GetDueDate(p, terms),
                    PromisedDate = p.PromisedDate,
                    Status = p.Status,
                    Memo = p.Memo,
                    PurchaseAmount = p.Amount,
                    TaxAmount = p.TaxAmount,
                    TotalAmount = p.Total,
                    AppliedAmount = p.Applied,
                    BalanceDue = p.Total - p.Applied,
                    ForeignCurrencyId = p.ForeignCurrencyId,
                    TotalAmountValue = new AmountValue(p.Total, p.TotalForeign, p.ForeignCurrencyId)
                }).ToList();
            }
        }

        /// <summary>
        /// The lines (without header and subtotal lines) of the bills, orders and quotes that
        /// GetSupplierPurchaseSummary lists for the same range and status, by purchase date and line
        /// number.
        /// </summary>
        internal IEnumerable<IRptSupplierPurchaseDetail> GetSupplierPurchaseDetail(DateTime fromDate, DateTime toDate, PurchaseReportStatus status)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var purchases = GetPurchases(context, fromDate, toDate, status, null);
                var cards = GetCards(context, purchases.Select(p => p.CardId));
                var bills = purchases.Where(p => p.Kind == PurchaseKind.Bill).Select(p => p.Id).ToList();
                var orders = purchases.Where(p => p.Kind == PurchaseKind.Order).Select(p => p.Id).ToList();
                var quotes = purchases.Where(p => p.Kind == PurchaseKind.Quote).Select(p => p.Id).ToList();
                var billLineTypes = new[] { 13, 11, 40, 42, PPurchaseEventFreightLine.PPurchaseEventFreightLine_TypeId };
                var orderLineTypes = new[] { 5, 6, 7, 10, 11 };

                var lines = context.GetTable<PFBusinessEventLine>()
                    .Where(l => l.ParentBusinessEventId != null && bills.Contains(l.ParentBusinessEventId.Value) && billLineTypes.Contains(l.Type))
                    .Select(l => new PurchaseLine { Id = l.RecordID, PurchaseId = l.ParentBusinessEventId.Value, Kind = PurchaseKind.Bill, LineNumber = l.LineNumber, Description = l.Description, ItemNumber = l.Item.ItemNumber, Quantity = l.UnitCount, UnitPrice = l.UnitAmount, Amount = l.Amount, AmountForeign = l.AmountForeign })
                    .ToList();
                lines.AddRange(context.GetTable<PFPurchaseOrderLine>()
                    .Where(l => orders.Contains(l.ParentPurchaseOrderId) && orderLineTypes.Contains(l.Type))
                    .Select(l => new PurchaseLine { Id = l.RecordID, PurchaseId = l.ParentPurchaseOrderId, Kind = PurchaseKind.Order, LineNumber = l.LineNumber, Description = l.Description, ItemNumber = l.Item.ItemNumber, Quantity = l.UnitCount, UnitPrice = l.UnitAmount, Amount = l.Amount, AmountForeign = l.AmountForeign })
                    .ToList());
                lines.AddRange(context.GetTable<PFPurchaseQuoteLine>()
                    .Where(l => quotes.Contains(l.ParentPurchaseQuoteId) && orderLineTypes.Contains(l.Type))
                    .Select(l => new PurchaseLine { Id = l.RecordID, PurchaseId = l.ParentPurchaseQuoteId, Kind = PurchaseKind.Quote, LineNumber = l.LineNumber, Description = l.Description, ItemNumber = l.Item.ItemNumber, Quantity = l.UnitCount, UnitPrice = l.UnitAmount, Amount = l.Amount, AmountForeign = l.AmountForeign })
                    .ToList());

                var byPurchase = purchases.ToDictionary(p => (p.Kind, p.Id));
                return lines
                    .Select(l => new { Line = l, Purchase = byPurchase[(l.Kind, l.PurchaseId)] })
                    .OrderBy(l => l.Purchase.DateOccurred).ThenBy(l => l.Purchase.Kind).ThenBy(l => l.Purchase.Id).ThenBy(l => l.Line.LineNumber)
                    .Select(l => (IRptSupplierPurchaseDetail)new RptSupplierPurchaseDetail
                    {
                        Id = l.Line.Id,
                        PurchaseId = l.Purchase.Id,
                        PurchaseNo = l.Purchase.Description,
                        DateOccurred = l.Purchase.DateOccurred,
                        CardId = l.Purchase.CardId,
                        Card = cards[l.Purchase.CardId].ToRptCardSummary(),
                        Status = l.Purchase.Status,
                        LineNumber = l.Line.LineNumber,
                        Description = l.Line.Description,
                        ItemNumber = l.Line.ItemNumber,
                        Quantity = l.Line.Quantity,
                        UnitPrice = l.Line.UnitPrice,
                        Amount = l.Line.Amount ?? 0,
                        AmountForeign = l.Line.AmountForeign,
                        ForeignCurrencyId = l.Purchase.ForeignCurrencyId
                    })
                    .ToList();
            }
        }

        /// <summary>The lines of every bill, order and quote of the range.</summary>
        internal IEnumerable<IRptSupplierPurchaseDetail> GetPurchaseRegisterDetail(DateTime fromDate, DateTime toDate)
        {
            return GetSupplierPurchaseDetail(fromDate, toDate, PurchaseReportStatus.All).ToList();
        }

        /// <summary>
        /// What was bought from each supplier in the range: the bills without tax, and the share of
        /// all purchases of the range, in percent. Largest supplier first.
        /// </summary>
        internal IEnumerable<IRptSupplierAnalysePurchases> GetSupplierAnalysePurchases(DateTime fromDate, DateTime toDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var currency = CompanySettingsHelper.GetLocalCurrency(context);
                var totals = GetPurchases(context, fromDate, toDate, PurchaseReportStatus.Bill, null)
                    .GroupBy(p => p.CardId)
                    .Select(g => new { CardId = g.Key, Total = g.Sum(p => p.Amount) })
                    .ToList();
                var grandTotal = totals.Sum(t => t.Total);
                var cards = GetCards(context, totals.Select(t => t.CardId));
                var taxIds = GetTaxIdNumbers(context, totals.Select(t => t.CardId));
                return totals
                    .OrderByDescending(t => t.Total).ThenBy(t => t.CardId)
                    .Select(t => (IRptSupplierAnalysePurchases)new RptSupplierAnalysePurchases(t.CardId)
                    {
                        Card = cards[t.CardId].ToRptCardSummary(),
                        TotalPurchases = t.Total,
                        TotalPurchasesValue = new AmountValue(t.Total),
                        PercentTotalPurchases = grandTotal != 0 ? (double)(t.Total / grandTotal * 100) : 0,
                        Currency = currency,
                        TaxIdNumber = taxIds.GetValueOrDefault(t.CardId)
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// What was bought from each supplier (bills without tax) in the range and in the selected
        /// period beside it; a supplier with purchases in either is listed.
        /// </summary>
        internal IEnumerable<IRptSupplierAnalysePurchasesFYComparison> GetSupplierAnalysePurchasesFYComparison(DateTime fromDate, DateTime toDate, DateTime selectedFromDate, DateTime selectedToDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var currency = CompanySettingsHelper.GetLocalCurrency(context);
                var year = GetPurchases(context, fromDate, toDate, PurchaseReportStatus.Bill, null)
                    .GroupBy(p => p.CardId).ToDictionary(g => g.Key, g => g.Sum(p => p.Amount));
                var selected = GetPurchases(context, selectedFromDate, selectedToDate, PurchaseReportStatus.Bill, null)
                    .GroupBy(p => p.CardId).ToDictionary(g => g.Key, g => g.Sum(p => p.Amount));
                var cardIds = year.Keys.Union(selected.Keys).ToList();
                var cards = GetCards(context, cardIds);
                return cardIds
                    .OrderBy(id => cards[id].ToRptCardSummary().CardName).ThenBy(id => id)
                    .Select(id =>
                    {
                        var total = year.GetValueOrDefault(id);
                        var selectedTotal = selected.GetValueOrDefault(id);
                        return (IRptSupplierAnalysePurchasesFYComparison)new RptSupplierAnalysePurchasesFYComparison(id)
                        {
                            Card = cards[id].ToRptCardSummary(),
                            TotalPurchases = total,
                            TotalPurchasesValue = new AmountValue(total),
                            SelectedYearTotalPurchases = selectedTotal,
                            SelectedYearTotalPurchasesValue = new AmountValue(selectedTotal),
                            Currency = currency
                        };
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// What was bought from each supplier (bills without tax) in each month of the range: the
        /// first month of the range is period 0; months past the twelfth are left out of the
        /// periods but counted in the total.
        /// </summary>
        internal IEnumerable<IRptSupplierAnalysePurchasesMultiPeriod> GetSupplierAnalysePurchasesMultiPeriod(DateTime fromDate, DateTime toDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var currency = CompanySettingsHelper.GetLocalCurrency(context);
                var purchases = GetPurchases(context, fromDate, toDate, PurchaseReportStatus.Bill, null);
                var cards = GetCards(context, purchases.Select(p => p.CardId));
                return purchases
                    .GroupBy(p => p.CardId)
                    .OrderBy(g => cards[g.Key].ToRptCardSummary().CardName).ThenBy(g => g.Key)
                    .Select(g =>
                    {
                        var row = new RptSupplierAnalysePurchasesMultiPeriod(g.Key)
                        {
                            Card = cards[g.Key].ToRptCardSummary(),
                            TotalPurchases = g.Sum(p => p.Amount),
                            Currency = currency
                        };
                        row.TotalPurchasesValue = new AmountValue(row.TotalPurchases);
                        foreach (var purchase in g)
                        {
                            var period = (purchase.DateOccurred.Year - fromDate.Year) * 12 + purchase.DateOccurred.Month - fromDate.Month;
                            if (period >= 0 && period < row.Periods.Length)
                            {
                                row.Periods[period] += purchase.Amount;
                            }
                        }

                        return (IRptSupplierAnalysePurchasesMultiPeriod)row;
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The items received on purchase orders that are still open, dated in the range, by date.
        /// </summary>
        internal IEnumerable<IRptPurchaseRegisterOpenItemReceipts> GetPurchaseRegisterOpenItemReceipts(DateTime fromDate, DateTime toDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var from = fromDate.Date;
                var to = toDate.Date.AddDays(1);
                var receipts = context.GetTable<PFBusinessEvent>()
                    .Where(e => e.Type == PReceiveItemEvent.PReceiveItemEvent_TypeId && e.SourcePurchaseOrderId != null &&
                                e.DateOccurred >= from && e.DateOccurred < to)
                    .Join(context.GetTable<PFPurchaseOrder>(), e => e.SourcePurchaseOrderId, o => (int?)o.RecordID, (e, o) => new { e, o })
                    .Where(h => h.o.Status == PStatus.Open && h.o.CardId != null)
                    .OrderBy(h => h.e.DateOccurred).ThenBy(h => h.e.RecordID)
                    .Select(h => new { h.e.RecordID, h.e.Description, h.e.DateOccurred, h.e.Memo, h.e.CachedAmount, OrderId = h.o.RecordID, OrderNo = h.o.Description, CardId = h.o.CardId.Value })
                    .ToList();
                var cards = GetCards(context, receipts.Select(r => r.CardId));
                return receipts.Select(r => (IRptPurchaseRegisterOpenItemReceipts)new RptPurchaseRegisterOpenItemReceipts
                {
                    Id = r.RecordID,
                    ReceiptNo = r.Description,
                    DateOccurred = r.DateOccurred,
                    Memo = r.Memo,
                    Amount = r.CachedAmount ?? 0,
                    OrderId = r.OrderId,
                    OrderNo = r.OrderNo,
                    CardId = r.CardId,
                    Card = cards[r.CardId].ToRptCardSummary()
                }).ToList();
            }
        }

        #endregion

        #region Bills and payments

        /// <summary>
        /// The bills (charges) and the supplier payments towards them, dated in the range, in bill
        /// number order. A source journal above 0 keeps only the transactions posted to that
        /// journal; selected cards keep only those suppliers.
        /// </summary>
        internal IEnumerable<IRptPurchaseBillTransactions> GetPurchaseBillTransactions(DateTime fromDate, DateTime toDate, int sourceJournal, IEnumerable<int> selectedCards)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var from = fromDate.Date;
                var to = toDate.Date.AddDays(1);
                var journalEvents = sourceJournal <= 0
                    ? null
                    : context.GetTable<PFJournalTransaction>()
                        .Where(j => j.JournalType == sourceJournal && j.BusinessEventId != null)
                        .Select(j => j.BusinessEventId.Value)
                        .ToList()
                        .ToHashSet();
                var cardFilter = selectedCards?.ToList();
                bool Keeps(int? cardId) => cardFilter == null || cardFilter.Count == 0 || (cardId != null && cardFilter.Contains(cardId.Value));

                var bills = GetPurchases(context, fromDate, toDate, PurchaseReportStatus.Bill, cardFilter)
                    .Where(b => journalEvents == null || journalEvents.Contains(b.Id))
                    .ToList();
                var payments = context.GetTable<PFBusinessEventLine>()
                    .Where(l => l.Type == PPayBillToPurchaseEventLine.PPayBillToPurchaseEventLine_TypeId &&
                                l.BusinessEvent.DateOccurred >= from && l.BusinessEvent.DateOccurred < to)
                    .Select(l => new { Line = l, Payment = l.BusinessEvent, Bill = l.PurchaseEvent })
                    .ToList()
                    .Where(p => Keeps(p.Payment.CardId) && (journalEvents == null || journalEvents.Contains(p.Payment.RecordID)))
                    .ToList();
                var cards = GetCards(context, bills.Select(b => b.CardId).Concat(payments.Where(p => p.Payment.CardId != null).Select(p => p.Payment.CardId.Value)));

                var list = bills.Select(b => new RptPurchaseBillTransactions
                {
                    Id = b.Id,
                    BusEventId = b.Id,
                    BusEventType = PPurchaseEvent.PPurchaseEvent_TypeId,
                    CardId = b.CardId,
                    Card = cards[b.CardId].ToRptCardSummary(),
                    CardName = cards[b.CardId].ToRptCardSummary().CardName,
                    CardIdentifier = cards[b.CardId].CardIdentifier,
                    PurchaseNo = b.Description,
                    EventId = b.Description,
                    FilterEventId = b.Description,
                    DateOccurred = b.DateOccurred,
                    Memo = b.Memo,
                    SupplierInvNo = b.ReferenceForCard,
                    Amount = b.Total,
                    AmountValue = new AmountValue(b.Total, b.TotalForeign, b.ForeignCurrencyId),
                    PurchaseAmount = b.Total,
                    PurchaseAmountValue = new AmountValue(b.Total, b.TotalForeign, b.ForeignCurrencyId),
                    IsCharges = true,
                    Status = b.Status,
                    PromisedDate = b.PromisedDate,
                    CategoryId = b.CategoryId,
                    TermsId = b.TermsId,
                    ForeignCurrencyId = b.ForeignCurrencyId,
                    ForeignCurrencyCode = b.ForeignCurrencyCode
                }).ToList();

                list.AddRange(payments.Select(p => new RptPurchaseBillTransactions
                {
                    Id = p.Line.RecordID,
                    BusEventId = p.Payment.RecordID,
                    BusEventType = p.Payment.Type,
                    BusEventLineType = p.Line.Type,
                    LineNumber = p.Line.LineNumber,
                    ParentBusinessEventId = p.Line.ParentBusinessEventId,
                    CardId = p.Payment.CardId ?? 0,
                    Card = p.Payment.CardId != null ? cards[p.Payment.CardId.Value].ToRptCardSummary() : null,
                    CardName = p.Payment.CardId != null ? cards[p.Payment.CardId.Value].ToRptCardSummary().CardName : null,
                    PurchaseNo = p.Bill?.Description,
                    EventId = p.Payment.Description,
                    FilterEventId = p.Bill?.Description,
                    DateOccurred = p.Payment.DateOccurred,
                    Memo = p.Payment.Memo,
                    SupplierInvNo = p.Bill?.ReferenceForCard,
                    Amount = p.Line.Amount ?? 0,
                    AmountValue = new AmountValue(p.Line.Amount ?? 0, p.Line.AmountForeign, p.Payment.ForeignCurrencyId),
                    PurchaseAmount = p.Bill != null ? (p.Bill.CachedAmount ?? 0) + (p.Bill.CachedTaxAmount ?? 0) : 0,
                    PurchaseAmountValue = p.Bill != null
                        ? new AmountValue((p.Bill.CachedAmount ?? 0) + (p.Bill.CachedTaxAmount ?? 0), (p.Bill.CachedAmountForeign ?? 0) + (p.Bill.CachedTaxAmountForeign ?? 0), p.Bill.ForeignCurrencyId)
                        : null,
                    IsCharges = false,
                    ForeignCurrencyId = p.Payment.ForeignCurrencyId,
                    ForeignCurrencyCode = p.Payment.ForeignCurrencyCode
                }));

                return list.OrderBy(t => t.PurchaseNo).ThenByDescending(t => t.IsCharges).ThenBy(t => t.DateOccurred)
                    .Cast<IRptPurchaseBillTransactions>().ToList();
            }
        }

        /// <summary>
        /// Every bill, then the purchase orders that have supplier payments towards them (once for
        /// each payment), in purchase number order.
        /// </summary>
        internal IEnumerable<IRptPurchaseBillTransactions> GetPurchaseBillList()
        {
            using (var context = CreateEFFlatDataContext())
            {
                var bills = context.GetTable<PFBusinessEvent>()
                    .Where(b => b.Type == PPurchaseEvent.PPurchaseEvent_TypeId && b.CardId != null)
                    .Select(b => new { b.RecordID, b.Description, CardId = b.CardId.Value, b.CachedAmount, b.CachedTaxAmount, b.CachedAmountForeign, b.CachedTaxAmountForeign, b.ForeignCurrencyId })
                    .ToList();
                var orders = context.GetTable<PFPurchaseOrder>()
                    .Join(context.GetTable<PFBusinessEventLine>().Where(l => l.Type == PPayBillToPurchaseOrderLine.PPayBillToPurchaseOrderLine_TypeId),
                        o => (int?)o.RecordID, l => l.PurchaseOrderId, (o, l) => o)
                    .Where(o => o.CardId != null)
                    .Select(o => new { o.RecordID, o.Description, CardId = o.CardId.Value, o.CachedAmount, o.CachedTaxAmount, o.CachedAmountForeign, o.CachedTaxAmountForeign, o.ForeignCurrencyId })
                    .ToList();
                var cards = GetCards(context, bills.Select(b => b.CardId).Concat(orders.Select(o => o.CardId)));

                var list = bills.Select(b => new RptPurchaseBillTransactions
                {
                    Id = b.RecordID,
                    CardId = b.CardId,
                    Card = cards[b.CardId].ToRptCardSummary(),
                    PurchaseNo = b.Description,
                    EventId = b.Description,
                    PurchaseAmountValue = new AmountValue((b.CachedAmount ?? 0) + (b.CachedTaxAmount ?? 0), (b.CachedAmountForeign ?? 0) + (b.CachedTaxAmountForeign ?? 0), b.ForeignCurrencyId)
                }).ToList();
                list.AddRange(orders.Select(o => new RptPurchaseBillTransactions
                {
                    Id = o.RecordID,
                    CardId = o.CardId,
                    Card = cards[o.CardId].ToRptCardSummary(),
                    PurchaseNo = o.Description,
                    PurchaseAmountValue = new AmountValue(o.CachedAmount + o.CachedTaxAmount, o.CachedAmountForeign + o.CachedTaxAmountForeign, o.ForeignCurrencyId),
                    IsCharges = true
                }));

                return list.OrderBy(t => t.PurchaseNo).Cast<IRptPurchaseBillTransactions>().ToList();
            }
        }

        /// <summary>
        /// What was paid to each supplier in the range (supplier payments and spend money to the
        /// supplier, with tax), with the supplier's credit limit, terms, tax id and first address;
        /// by supplier name.
        /// </summary>
        internal IEnumerable<IRptSupplierPayments> GetSupplierPayments(DateTime fromDate, DateTime toDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var from = fromDate.Date;
                var to = toDate.Date.AddDays(1);
                var currency = CompanySettingsHelper.GetLocalCurrency(context);
                var payments = context.GetTable<PFBusinessEvent>()
                    .Where(e => (e.Type == PPayBillEvent.PPayBillEvent_TypeId || e.Type == PCashPaymentEvent.PCashPaymentEvent_TypeId) &&
                                e.CardId != null && e.DateOccurred >= from && e.DateOccurred < to)
                    .Select(e => new { CardId = e.CardId.Value, Amount = (e.CachedAmount ?? 0) + (e.CachedTaxAmount ?? 0), AmountForeign = (e.CachedAmountForeign ?? 0) + (e.CachedTaxAmountForeign ?? 0) })
                    .ToList();
                var cardIds = payments.Select(p => p.CardId).Distinct().ToList();
                var cards = context.GetCardWithAddressesQuery().Where(c => cardIds.Contains(c.RecordID) && c.CardType == (short)CardType.Supplier).ToList().ToDictionary(c => c.RecordID);
                var buying = context.GetTable<PFSupplierBuyingDetails>().Where(d => cardIds.Contains(d.SupplierId)).ToList()
                    .GroupBy(d => d.SupplierId).ToDictionary(g => g.Key, g => g.First());
                return payments
                    .Where(p => cards.ContainsKey(p.CardId))
                    .GroupBy(p => p.CardId)
                    .Select(g =>
                    {
                        var card = cards[g.Key];
                        var details = buying.GetValueOrDefault(g.Key);
                        return new RptSupplierPayments
                        {
                            Id = g.Key,
                            Supplier = card.ToRptCardSummary(),
                            Currency = currency,
                            Address1 = card.CardAddress.FirstOrDefault(a => a.AddressIndex == 1)?.Address.ToRptAddresses(),
                            TaxIdNumber = details?.TaxIdNumber,
                            Terms = RepositoryHelper.GetTermsDescription(context, details?.TermsId, g.Key, CardType.Supplier),
                            AmountPaidValue = new AmountValue(g.Sum(p => p.Amount), g.Sum(p => p.AmountForeign), card.ForeignCurrencyId),
                            CreditLimitValue = details != null ? new AmountValue(details.CreditLimit) : null
                        };
                    })
                    .OrderBy(r => r.Supplier.CardName).ThenBy(r => r.Id)
                    .Cast<IRptSupplierPayments>()
                    .ToList();
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The bills, orders and quotes of the suppliers dated in the range (both days included),
        /// as the status picks them (see GetSupplierPurchaseSummary), by date. Purchases without a
        /// card are left out. A null or empty card list keeps every supplier.
        /// </summary>
        private static List<PurchaseDocument> GetPurchases(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, PurchaseReportStatus status, IEnumerable<int> selectedCards)
        {
            var from = fromDate.Date;
            var to = toDate.Date.AddDays(1);
            var result = new List<PurchaseDocument>();
            if (status == PurchaseReportStatus.All || status == PurchaseReportStatus.Bill || status == PurchaseReportStatus.Open || status == PurchaseReportStatus.Closed)
            {
                result.AddRange(context.GetTable<PFBusinessEvent>()
                    .Where(b => b.Type == PPurchaseEvent.PPurchaseEvent_TypeId && b.CardId != null && b.DateOccurred >= from && b.DateOccurred < to &&
                                (status != PurchaseReportStatus.Open || b.CachedDateClosed == null) &&
                                (status != PurchaseReportStatus.Closed || b.CachedDateClosed != null))
                    .Select(b => new PurchaseDocument
                    {
                        Kind = PurchaseKind.Bill, Id = b.RecordID, CardId = b.CardId.Value, Description = b.Description, DateOccurred = b.DateOccurred,
                        ReferenceForCard = b.ReferenceForCard, PromisedDate = b.PromisedDate, Memo = b.Memo, TermsId = b.TermsId, CategoryId = b.CategoryId,
                        Amount = b.CachedAmount ?? 0, TaxAmount = b.CachedTaxAmount ?? 0,
                        TotalForeign = (b.CachedAmountForeign ?? 0) + (b.CachedTaxAmountForeign ?? 0),
                        Applied = (b.AppliedAmount ?? 0) + (b.AllocatedAmount ?? 0),
                        ForeignCurrencyId = b.ForeignCurrencyId, ForeignCurrencyCode = b.ForeignCurrencyCode,
                        Status = b.CachedDateClosed == null ? PurchaseReportStatus.Open : PurchaseReportStatus.Closed
                    })
                    .ToList());
            }

            if (status == PurchaseReportStatus.All || status == PurchaseReportStatus.Order)
            {
                result.AddRange(context.GetTable<PFPurchaseOrder>()
                    .Where(o => o.CardId != null && o.DateOccurred >= from && o.DateOccurred < to)
                    .Select(o => new PurchaseDocument
                    {
                        Kind = PurchaseKind.Order, Id = o.RecordID, CardId = o.CardId.Value, Description = o.Description, DateOccurred = o.DateOccurred,
                        ReferenceForCard = o.ReferenceForCard, PromisedDate = o.PromisedDate, Memo = o.Memo, TermsId = o.TermsId, CategoryId = o.CategoryId,
                        Amount = o.CachedAmount, TaxAmount = o.CachedTaxAmount,
                        TotalForeign = o.CachedAmountForeign + o.CachedTaxAmountForeign,
                        Applied = o.AllocatedAmount ?? 0,
                        ForeignCurrencyId = o.ForeignCurrencyId, ForeignCurrencyCode = o.ForeignCurrencyCode,
                        Status = PurchaseReportStatus.Order
                    })
                    .ToList());
            }

            if (status == PurchaseReportStatus.All || status == PurchaseReportStatus.Quote)
            {
                result.AddRange(context.GetTable<PFPurchaseQuote>()
                    .Where(q => q.CardId != null && q.DateOccurred >= from && q.DateOccurred < to)
                    .Select(q => new PurchaseDocument
                    {
                        Kind = PurchaseKind.Quote, Id = q.RecordID, CardId = q.CardId.Value, Description = q.Description, DateOccurred = q.DateOccurred,
                        ReferenceForCard = q.ReferenceForCard, PromisedDate = q.PromisedDate, Memo = q.Memo, TermsId = q.TermsId, CategoryId = q.CategoryId,
                        Amount = q.CachedAmount, TaxAmount = q.CachedTaxAmount,
                        TotalForeign = q.CachedAmountForeign + q.CachedTaxAmountForeign,
                        Applied = 0,
                        ForeignCurrencyId = q.ForeignCurrencyId, ForeignCurrencyCode = q.ForeignCurrencyCode,
                        Status = PurchaseReportStatus.Quote
                    })
                    .ToList());
            }

            var cardFilter = selectedCards?.ToList();
            return result
                .Where(p => cardFilter == null || cardFilter.Count == 0 || cardFilter.Contains(p.CardId))
                .OrderBy(p => p.DateOccurred).ThenBy(p => p.Kind).ThenBy(p => p.Id)
                .ToList();
        }

        /// <summary>The cards with the ids, by id.</summary>
        private static Dictionary<int, PFCard> GetCards(IEFFlatPresentationContext context, IEnumerable<int> cardIds)
        {
            var ids = cardIds.Distinct().ToList();
            return context.GetCardQuery(null).Where(c => ids.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
        }

        /// <summary>The tax id numbers of the suppliers that have buying details, by card id.</summary>
        private static Dictionary<int, string> GetTaxIdNumbers(IEFFlatPresentationContext context, IEnumerable<int> cardIds)
        {
            var ids = cardIds.Distinct().ToList();
            return context.GetTable<PFSupplierBuyingDetails>().Where(d => ids.Contains(d.SupplierId))
                .Select(d => new { d.SupplierId, d.TaxIdNumber }).ToList()
                .GroupBy(d => d.SupplierId).ToDictionary(g => g.Key, g => g.First().TaxIdNumber);
        }

        /// <summary>When a purchase falls due under its terms; its date when it has none.</summary>
        private static DateTime GetDueDate(PurchaseDocument purchase, IDictionary<int, PFTerm> terms)
        {
            return purchase.TermsId != null && terms.TryGetValue(purchase.TermsId.Value, out var term)
                ? Services.PresentationPurchasesRepository.GetDueDate((VALNEVIK.Huxley.API.ValueObjects.TermsPaymentType)term.PaymentType, term.NumberOfDaysForBalanceDue, purchase.DateOccurred)
                : purchase.DateOccurred;
        }

        /// <summary>The kind of a purchase document.</summary>
        private enum PurchaseKind
        {
            Bill,
            Order,
            Quote
        }

        /// <summary>A bill, order or quote as the purchases reports read it.</summary>
        private class PurchaseDocument
        {
            public PurchaseKind Kind { get; set; }
            public int Id { get; set; }
            public int CardId { get; set; }
            public string Description { get; set; }
            public DateTime DateOccurred { get; set; }
            public string ReferenceForCard { get; set; }
            public DateTime? PromisedDate { get; set; }
            public string Memo { get; set; }
            public int? TermsId { get; set; }
            public int? CategoryId { get; set; }
            public decimal Amount { get; set; }
            public decimal TaxAmount { get; set; }
            public decimal Total => Amount + TaxAmount;
            public decimal? TotalForeign { get; set; }
            public decimal Applied { get; set; }
            public int? ForeignCurrencyId { get; set; }
            public string ForeignCurrencyCode { get; set; }
            public PurchaseReportStatus Status { get; set; }
        }

        /// <summary>A line of a bill, order or quote as the purchases detail reads it.</summary>
        private class PurchaseLine
        {
            public int Id { get; set; }
            public int PurchaseId { get; set; }
            public PurchaseKind Kind { get; set; }
            public int LineNumber { get; set; }
            public string Description { get; set; }
            public string ItemNumber { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? UnitPrice { get; set; }
            public decimal? Amount { get; set; }
            public decimal? AmountForeign { get; set; }
        }

        #endregion
    }
}
