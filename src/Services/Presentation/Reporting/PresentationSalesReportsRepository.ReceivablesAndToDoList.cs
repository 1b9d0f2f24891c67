/*
 * Builds the customer receivables data and the sales to-do lists for reports, reading sales,
 * payments, orders and quotes through a flat Entity Framework context. GetCardSummaries creates
 * one zeroed ageing summary per customer. It draws on two per-card lookups built here, the open
 * sale balance and the unapplied payments, both cut off at the end of the as-of day. The to-do
 * methods open their own context and load the rows first. They then fetch the referenced cards in
 * one query and join them in memory through a dictionary keyed by record ID. The sales lookups sum
 * sale totals per customer or per salesperson over a date range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        #region Accounts Recievables

        /// <summary>
        /// One summary for each customer, in card name order, with its name, identifiers, custom
        /// lists and currency; the amounts are filled in later. Without include0Balances only
        /// customers whose sales up to the as-of date still have something owing are kept. The
        /// reconciliation also carries the balance of the receivables tracking account.
        /// </summary>
        private List<RptReceivablesAgeingSummary> GetCardSummaries(IEFFlatPresentationContext context, bool reconciliationReport,
            bool useInvoiceTerms, DateTime asOfDate, bool include0Balances, IEnumerable<int> cardIdsToFilter = null)
        {
            // A null filter keeps every customer and an empty one keeps none. The filter is
            // applied in memory, after all customer cards are loaded.
            var cardIds = cardIdsToFilter?.ToList();
            var cards = context.GetCardQuery(CardType.Customer)
                .Include(c => c.Currency)
                .ToList()
                .Where(c => cardIds == null || cardIds.Contains(c.RecordID))
                .ToList();

            // Adding a day to the date part lets the strict less-than test take in the whole as-of
            // day, whatever its time; for example, 31 March 15:00 gives a cutoff of 1 April 00:00.
            var lastDay = asOfDate.Date.AddDays(1);
            // The open balance per customer is each sale's amount plus tax, less what has been
            // applied and allocated, with missing values read as 0. For example, 100 + 10 - 60 - 0
            // gives 50. Sales with no card are skipped.
            var balances = context.GetTable<PFBusinessEvent>()
                .Where(s => s.Type == PSaleEvent.PSaleEvent_TypeId && s.CardId != null && s.DateOccurred < lastDay)
                .GroupBy(s => s.CardId.Value)
                .Select(g => new
                {
                    CardId = g.Key,
                    Balance = g.Sum(s => (s.CachedAmount ?? 0) + (s.CachedTaxAmount ?? 0) - (s.AppliedAmount ?? 0) - (s.AllocatedAmount ?? 0))
                })
                .ToDictionary(b => b.CardId, b => b.Balance);

            // Payments use the same cutoff as the sales, so both sides stop at the end of the
            // as-of day.
            var extraPayments = GetUnappliedPayments(context, lastDay);
            var localCurrency = CompanySettingsHelper.GetLocalCurrency(context);
            IAmount accountBalance = null;
            if (reconciliationReport)
            {
                // Only the reconciliation reads the tracking account, and the one AmountValue
                // built here is set on every summary.
                var trackingBalance = GetAssetAccountTrackingBalance(asOfDate);
                accountBalance = new AmountValue(trackingBalance.AccountBalance, trackingBalance.AccountBalanceForeign);
            }

            // A customer with no sales is missing from the dictionary and counts as 0, so without
            // include0Balances it is dropped. A negative balance is non-zero and is kept.
            return cards
                .Where(c => include0Balances || balances.GetValueOr(c.RecordID, 0m) != 0)
                .Select(c =>
                {
                    var rptCard = c.ToRptCardSummary();
                    var extraPayment = extraPayments.GetValueOr(c.RecordID, 0m);
                    // The total and the four periods start at 0 in the card's foreign currency, to
                    // be filled later. The currency falls back to the company's local one when the
                    // card has none.
                    return new RptReceivablesAgeingSummary
                    {
                        Id = c.RecordID,
                        CardId = c.RecordID,
                        CardName = rptCard.CardName,
                        Identifiers = GetIdentifierStringByCard(c),
                        CustomList1 = rptCard.CustomList1,
                        CustomList2 = rptCard.CustomList2,
                        CustomList3 = rptCard.CustomList3,
                        ForeignCurrencyId = c.ForeignCurrencyId,
                        Currency = c.Currency != null ? (VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common.IRptCurrency)c.Currency.ToRptCurrency() : localCurrency,
                        TotalAmountDue = new AmountValue(0, 0, c.ForeignCurrencyId),
                        Period1 = new AmountValue(0, 0, c.ForeignCurrencyId),
                        Period2 = new AmountValue(0, 0, c.ForeignCurrencyId),
                        Period3 = new AmountValue(0, 0, c.ForeignCurrencyId),
                        Period4 = new AmountValue(0, 0, c.ForeignCurrencyId),
                        ExtraPaymentAmount = new AmountValue(extraPayment),
                        ExtraPaymentTaxAmount = new AmountValue(0),
                        AccountBalance = accountBalance
                    };
                })
                .OrderBy(s => s.CardName)
                .ToList();
        }

        /// <summary>
        /// The part of each customer's payments, made before the date, that no invoice or order
        /// has taken up.
        /// </summary>
        private static Dictionary<int, decimal> GetUnappliedPayments(IEFFlatPresentationContext context, DateTime beforeDate)
        {
            // These are the amounts already taken from each payment, keyed by the payment's event
            // ID and summed from its lines that apply it to a sale or to an order.
            var applied = context.GetTable<PFBusinessEventLine>()
                .Where(l => l.ParentBusinessEventId != null &&
                            (l.Type == PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId ||
                             l.Type == PReceivePaymentToSaleOrderLine.PReceivePaymentToSaleOrderLine_TypeId))
                .GroupBy(l => l.ParentBusinessEventId.Value)
                .Select(g => new { PaymentId = g.Key, Amount = g.Sum(l => l.Amount ?? 0) })
                .ToDictionary(a => a.PaymentId, a => a.Amount);
            // Payments are brought into memory before the applied lookup is read, since that
            // dictionary is a local object. A payment with no applying lines counts nothing as
            // applied.
            var payments = context.GetTable<PFBusinessEvent>()
                .Where(p => p.Type == PReceivePaymentEvent.PReceivePaymentEvent_TypeId && p.CardId != null && p.DateOccurred < beforeDate)
                .Select(p => new { p.RecordID, CardId = p.CardId.Value, Amount = p.CachedAmount ?? 0 })
                .ToList()
                .Select(p => new { p.CardId, p.Amount, Applied = applied.GetValueOr(p.RecordID, 0m) })
                .ToList();

            // Per card, each payment less its applied part is summed. Payments of 500 with 450
            // applied and 200 with 200 applied give 50, and an over-applied payment subtracts.
            return payments
                .GroupBy(p => p.CardId)
                .ToDictionary(g => g.Key, g => g.Sum(p => p.Amount - p.Applied));
        }

        /// <summary>
        /// The receivables reconciliation: each customer with the sales open at the as-of date,
        /// their balances rebuilt from what was applied to them. Customers with no such sale are
        /// left out.
        /// </summary>
        internal IEnumerable<IRptReceivablesAgeingSummary> GetReceivableAgeingSummary(DateTime asOfDate, bool useInvoiceTerms,
            bool include0Balances, IEnumerable<int> cardIdsToFilter = null)
        {
            // Each detail must be the concrete RptReceivablesAgeingDetail or the cast throws.
            // Distinct then drops repeated summaries using the summary type's equality, so details
            // that carry the same summary give one entry.
            return GetReceivableAgeingDetail(asOfDate, useInvoiceTerms, true, include0Balances, cardIdsToFilter)
                .Select(d => ((RptReceivablesAgeingDetail)d).Summary)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// The customer sales in the part of the first month before fromDate and in the part of the
        /// last month after toDate: the monthly card activity holds them, but the range does not.
        /// </summary>
        private IDictionary<int, IAmount> GetExcludeCardActivities(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate)
        {
            return GetCardTotalSalesLookup(context, CardType.Customer, fromDate, toDate);
        }

        /// <summary>The sales (without tax) of each customer dated in the range, in its currency.</summary>
        private IDictionary<int, IAmount> GetCustomerSales(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate)
        {
            // False groups the sales by the sale's customer card.
            return GetSalesBy(dataContext, fromDate, toDate, false);
        }

        /// <summary>The sales (without tax) of each salesperson dated in the range.</summary>
        private IDictionary<int, IAmount> GetSalesPersonSales(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate)
        {
            // True groups the sales by salesperson, so sales with none recorded drop out.
            return GetSalesBy(dataContext, fromDate, toDate, true);
        }

        private static IDictionary<int, IAmount> GetSalesBy(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate, bool bySalesPerson)
        {
            // Both bounds are inclusive and DateOccurred is compared with its time, so a toDate at
            // midnight leaves out sales later that day. Null amounts are read as 0.
            var sales = dataContext.GetTable<PFBusinessEvent>()
                .Where(s => s.Type == PSaleEvent.PSaleEvent_TypeId && s.DateOccurred >= fromDate && s.DateOccurred <= toDate)
                .Select(s => new
                {
                    CardId = bySalesPerson ? s.SalesPersonId : s.CardId,
                    Amount = s.CachedAmount ?? 0,
                    AmountForeign = s.CachedAmountForeign ?? 0,
                    s.ForeignCurrencyId
                })
                .ToList();

            // Rows with no card or salesperson are dropped in memory. Each group's currency is
            // taken from its first sale.
            return sales
                .Where(s => s.CardId != null)
                .GroupBy(s => s.CardId.Value)
                .ToDictionary(g => g.Key, g => (IAmount)new AmountValue(g.Sum(s => s.Amount), g.Sum(s => s.AmountForeign), g.First().ForeignCurrencyId));
        }

        #endregion Accounts Recievables

        #region To Do List

        /// <summary>
        /// The invoices that are open and were due before the as-of date, oldest due date first.
        /// </summary>
        internal IEnumerable<IRptToDoListReceivables> GetToDoListReceivables(DateTime asOfDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // The embedded fragment is placed into the ageing-detail query's format
                // placeholder before the query runs.
                var embedded = SqlEmbeddedQueries.Init(CompanyFile.Connection);
                var query = string.Format(SqlQueries.Init(CompanyFile.Connection).SaleReportsRepository_ReceivablesAgeingDetail,
                    embedded.And_Cached_Applied_Amount_Calculation_Not_Zero);
                // Only invoices due strictly before the as-of day are kept, comparing date parts
                // alone. Due 30 March with as-of 31 March is overdue, while due 31 March is not.
                // This filter runs in memory after the query.
                var invoices = context.ExecuteQuery<AgeingDetailInvoice>(query)
                    .Where(i => i.DueDate.HasValue && i.DueDate.Value.Date < asOfDate.Date)
                    .ToList();

                var cardIds = invoices.Select(i => i.CardId).Distinct().ToList();
                // Every invoice's card must be found here, since the rows below index the
                // dictionary directly and a missing card throws.
                var cards = context.GetCardWithAddressesQuery().Where(c => cardIds.Contains(c.RecordID)).ToList()
                    .ToDictionary(c => c.RecordID);

                // RecordId breaks ties between equal due dates, so the order is repeatable. Every
                // amount takes its card's foreign currency, and the address is the card's address
                // at index 1, or null.
                return invoices
                    .OrderBy(i => i.DueDate)
                    .ThenBy(i => i.RecordId)
                    .Select(i => new RptToDoListReceivables
                    {
                        Id = i.SaleEventId,
                        EventId = i.Description,
                        DueDate = i.DueDate.Value,
                        BalanceDue = new AmountValue(i.BalanceDue, i.BalanceDueForeign, cards[i.CardId].ForeignCurrencyId),
                        OriginalAmount = new AmountValue(i.OriginalAmount, i.OriginalAmountForeign, cards[i.CardId].ForeignCurrencyId),
                        AmountPaid = new AmountValue(i.Applied, i.AppliedForeign, cards[i.CardId].ForeignCurrencyId),
                        Card = cards[i.CardId].ToRptCardSummary(),
                        Address = cards[i.CardId].CardAddress.FirstOrDefault(a => a.AddressIndex == 1)?.Address.ToRptAddresses(),
                        ReferenceForCard = i.ReferenceForCard,
                        OverdueDate = asOfDate
                    })
                    .Cast<IRptToDoListReceivables>()
                    .ToList();
            }
        }

        /// <summary>
        /// The orders (or, for SaleQuote, the quotes) dated on or before the as-of date that are
        /// not fully paid, in promised date order.
        /// </summary>
        internal IEnumerable<IRptToDoListOrders> GetToDoListOrders(DateTime asOfDate, BusinessEventOfType eventType)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Rows dated before the day after the as-of date are kept, so all of the as-of day
                // counts.
                var lastDay = asOfDate.Date.AddDays(1);
                // Both branches project the same property names and types in the same order, so
                // they share one anonymous type and the conditional compiles. Quotes carry no
                // payments, so Paid is 0.
                var rows = eventType == BusinessEventOfType.SaleQuote
                    ? context.GetTable<PFSaleQuote>()
                        .Where(q => q.DateOccurred < lastDay && q.CardId != null)
                        .Select(q => new
                        {
                            q.RecordID, q.Description, q.PromisedDate, CardId = q.CardId.Value, q.ReferenceForCard, q.Address,
                            Total = q.CachedAmount + q.CachedTaxAmount, Paid = 0m, q.SalesPersonId, q.TermsId, q.ShippingMethodId
                        })
                        .ToList()
                    : context.GetTable<PFSaleOrder>()
                        .Where(o => o.DateOccurred < lastDay && o.CardId != null)
                        .Select(o => new
                        {
                            o.RecordID, o.Description, o.PromisedDate, CardId = o.CardId.Value, o.ReferenceForCard, o.Address,
                            Total = o.CachedAmount + o.CachedTaxAmount, Paid = o.AllocatedAmount ?? 0, o.SalesPersonId, o.TermsId, o.ShippingMethodId
                        })
                        .ToList();
                // Rounding to cents treats tiny leftovers as settled. A total of 100.004 with 100
                // paid rounds to 0 and is dropped.
                rows = rows.Where(r => Math.Round(r.Total - r.Paid, 2) != 0).ToList();

                // Customer and salesperson IDs go into one list, so both kinds of card come back
                // in a single query.
                var cardIds = rows.SelectMany(r => new[] { (int?)r.CardId, r.SalesPersonId }).Where(id => id != null).Distinct().ToList();
                var cards = context.GetCardWithAddressesQuery().Where(c => cardIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
                // All shipping methods are loaded once, keyed by ID, for the ShipVia lookup.
                var shippingMethods = context.GetTable<PFShippingMethod>().ToList().ToDictionary(s => s.RecordID, s => s.Description);

                // Rows with no promised date sort last through DateTime.MaxValue, with RecordID as
                // the tie-breaker. The terms description is fetched for each row that has terms.
                // An unknown salesperson or shipping method leaves that field null.
                return rows
                    .OrderBy(r => r.PromisedDate ?? DateTime.MaxValue)
                    .ThenBy(r => r.RecordID)
                    .Select(r => new RptToDoListOrders
                    {
                        Id = r.RecordID,
                        OrderId = r.RecordID,
                        EventId = r.Description,
                        PromisedDate = r.PromisedDate,
                        OriginalAmount = r.Total,
                        AmountPaid = r.Paid,
                        BalanceDue = r.Total - r.Paid,
                        Card = cards[r.CardId].ToRptCardSummary(),
                        Address = cards[r.CardId].CardAddress.FirstOrDefault(a => a.AddressIndex == 1)?.Address.ToRptAddresses(),
                        ReferenceForCard = r.ReferenceForCard,
                        SalesPersonName = r.SalesPersonId != null && cards.ContainsKey(r.SalesPersonId.Value) ? cards[r.SalesPersonId.Value].ToRptCardSummary().CardName : null,
                        Terms = r.TermsId != null ? RepositoryHelper.GetTermsDescription(context, r.TermsId, r.CardId, CardType.Customer) : string.Empty,
                        ShipVia = r.ShippingMethodId != null ? shippingMethods.GetValueOr(r.ShippingMethodId.Value, (string)null) : null,
                        ShippingAddress = r.Address,
                        EventType = (short)eventType
                    })
                    .Cast<IRptToDoListOrders>()
                    .ToList();
            }
        }

        #endregion To Do List
    }
}
