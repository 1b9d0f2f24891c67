/*
 * Builds sales report rows from the flat presentation tables. Invoices, orders and quotes dated in
 * a day-inclusive range are each turned into a summary tuple, and FillCustomerSales then completes
 * all of them from one batch of lookups. GetGISCustomerList gives one row per sale with its first
 * job and billing address, and GetGISSaleList gives one row per item line with cost of sale, item,
 * customer, salesperson and job. The analyse-sales methods give one row per customer card with
 * totals for one or two ranges. The internal methods open their own contexts in using blocks and
 * materialise everything with ToList before those contexts are disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Services.Presentation.Services;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        #region Sales

        /// <summary>
        /// The invoices dated in the range (both days whole) that the status keeps: Open keeps
        /// those not yet closed, Closed those that are, Good those that are not credits; All and
        /// Invoice keep every invoice.
        /// </summary>
        private static List<PFBusinessEvent> GetSaleEvents(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate, SaleReportStatus status)
        {
            // The upper bound is the start of the day after toDate and is used with a strict
            // less-than, so all of toDate counts. For example, toDate 10 March 15:30 gives to = 11
            // March 00:00, and an invoice at 10 March 23:59 is kept.
            var from = fromDate.Date;
            var to = toDate.Date.AddDays(1);
            // Only sale events that have a card are kept. Null cached amounts count as zero, so
            // under Good a sale with no amount and no tax passes, because 0 >= 0. Ordering by date
            // and then RecordID gives a repeatable order, which the callers keep when they number
            // rows.
            return dataContext.GetTable<PFBusinessEvent>()
                .Where(s => s.Type == PSaleEvent.PSaleEvent_TypeId && s.CardId != null && s.DateOccurred >= from && s.DateOccurred < to)
                .Where(s => (status != SaleReportStatus.Open || s.CachedDateClosed == null) &&
                            (status != SaleReportStatus.Closed || s.CachedDateClosed != null) &&
                            (status != SaleReportStatus.Good || (s.CachedAmount ?? 0) + (s.CachedTaxAmount ?? 0) >= 0))
                .OrderBy(s => s.DateOccurred)
                .ThenBy(s => s.RecordID)
                .ToList();
        }

        /// <summary>
        /// Invoice summaries: foreign totals are derived here, and freight and settled-return
        /// discounts are looked up by sale RecordID. A sale missing from either lookup gets the
        /// zero pair.
        /// </summary>
        private IEnumerable<RptCustomerSaleSummary> GetCustomerSaleSummary_FromSaleEvent(IEFFlatPresentationContext dataContext,
            DateTime fromDate, DateTime toDate, SaleReportStatus status, RptCurrency currency)
        {
            var sales = GetSaleEvents(dataContext, fromDate, toDate, status);
            // Both lookups receive the whole id list at once, so each is a single fetch for all
            // sales rather than one per sale.
            var freight = GetFreightAmount(dataContext, sales.Select(s => s.RecordID).ToList());
            var discounts = GetSaleDiscounts(dataContext, sales.Select(s => s.RecordID).ToList());
            return FillCustomerSales(dataContext, sales.Select(s =>
            {
                // Null foreign amounts count as zero. A sale with foreign amount 100 and no
                // foreign tax gets TotalAmountForeign 100. Applied is net of allocated, so applied
                // 80 and allocated 30 give 50. SaleAmount's local part defaults to 0, but its
                // foreign part stays nullable.
                var summary = new RptCustomerSaleSummary(s)
                {
                    SaleAmount = new AmountValue(s.CachedAmount ?? 0, s.CachedAmountForeign, s.ForeignCurrencyId),
                    SaleAmountForeign = s.CachedAmountForeign,
                    TaxAmountForeign = s.CachedTaxAmountForeign,
                    TotalAmountForeign = (s.CachedAmountForeign ?? 0) + (s.CachedTaxAmountForeign ?? 0),
                    AppliedAmountForeign = (s.AppliedAmountForeign ?? 0) - (s.AllocatedAmountForeign ?? 0),
                    ReferenceForCard = s.ReferenceForCard
                };
                var saleFreight = freight.GetValueOr(s.RecordID, (Amount: 0m, AmountForeign: 0m));
                summary.Freight = saleFreight.Amount;
                summary.FreightForeign = saleFreight.AmountForeign;
                summary.FreightAmountValue = new AmountValue(saleFreight.Amount, saleFreight.AmountForeign, s.ForeignCurrencyId);
                var discount = discounts.GetValueOr(s.RecordID, (Amount: 0m, AmountForeign: 0m));
                // The discount is copied only when its local amount is non-zero. A discount with a
                // zero local amount and only a foreign amount leaves both fields as the summary's
                // constructor set them.
                if (discount.Amount != 0)
                {
                    summary.DiscountAmount = discount.Amount;
                    summary.DiscountAmountForeign = discount.AmountForeign;
                }

                // The terms id and date travel alongside the summary so that FillCustomerSales can
                // work out the due date.
                return (summary, s.TermsId, s.DateOccurred);
            }), currency);
        }

        /// <summary>
        /// Orders use the same day-inclusive range and card filter as invoices but no status
        /// filter. Every row is marked as an Order, and the allocated foreign amount stands as the
        /// applied amount.
        /// </summary>
        private IEnumerable<RptCustomerSaleSummary> GetCustomerSaleSummary_FromSaleOrderEvent(IEFFlatPresentationContext dataContext,
            DateTime fromDate, DateTime toDate, RptCurrency currency)
        {
            var from = fromDate.Date;
            var to = toDate.Date.AddDays(1);
            var orders = dataContext.GetTable<PFSaleOrder>()
                .Where(o => o.CardId != null && o.DateOccurred >= from && o.DateOccurred < to)
                .OrderBy(o => o.DateOccurred).ThenBy(o => o.RecordID)
                .ToList();
            return FillCustomerSales(dataContext, orders.Select(o => (new RptCustomerSaleSummary(o)
            {
                SaleAmount = new AmountValue(o.CachedAmount, o.CachedAmountForeign, o.ForeignCurrencyId),
                SaleAmountForeign = o.CachedAmountForeign,
                TotalAmountForeign = o.CachedAmountForeign + o.CachedTaxAmountForeign,
                AppliedAmountForeign = o.AllocatedAmountForeign,
                Status = SaleReportStatus.Order
            }, o.TermsId, o.DateOccurred)), currency);
        }

        /// <summary>
        /// Quotes mirror the order path. Their applied amount is always 0 and every row is marked
        /// as a Quote.
        /// </summary>
        private IEnumerable<RptCustomerSaleSummary> GetCustomerSaleSummary_FromSaleQuoteEvent(IEFFlatPresentationContext dataContext,
            DateTime fromDate, DateTime toDate, RptCurrency currency)
        {
            var from = fromDate.Date;
            var to = toDate.Date.AddDays(1);
            var quotes = dataContext.GetTable<PFSaleQuote>()
                .Where(q => q.CardId != null && q.DateOccurred >= from && q.DateOccurred < to)
                .OrderBy(q => q.DateOccurred).ThenBy(q => q.RecordID)
                .ToList();
            return FillCustomerSales(dataContext, quotes.Select(q => (new RptCustomerSaleSummary(q)
            {
                SaleAmount = new AmountValue(q.CachedAmount, q.CachedAmountForeign, q.ForeignCurrencyId),
                SaleAmountForeign = q.CachedAmountForeign,
                TotalAmountForeign = q.CachedAmountForeign + q.CachedTaxAmountForeign,
                AppliedAmountForeign = 0,
                Status = SaleReportStatus.Quote
            }, q.TermsId, q.DateOccurred)), currency);
        }

        /// <summary>
        /// Fills in what the sales share: the customer and salesperson (an empty card where the
        /// sale has none), the names of the category, referral source and shipping method, the
        /// customer's currency (the local one for a local customer), tax id and the due date
        /// under the sale's terms.
        /// </summary>
        private static List<T> FillCustomerSales<T>(IEFFlatPresentationContext dataContext,
            IEnumerable<(T Summary, int? TermsId, DateTime DateOccurred)> sales, RptCurrency currency)
            where T : RptCustomerSaleSummary
        {
            // The incoming sequence is a deferred Select that builds new summaries each time it is
            // enumerated. Materialising it once makes the loop fill the same objects that are
            // returned; enumerating the sequence twice would lose every change.
            var list = sales.ToList();
            // Customer and salesperson ids are fetched together, with 0 treated as no card.
            // Distinct makes a card that is both customer and salesperson load only once.
            var cardIds = list.SelectMany(s => new[] { s.Summary.CardId, s.Summary.SalePersonId }).Where(id => id != 0).Distinct().ToList();
            // A single query loads every needed card together with its currency, so the loop below
            // makes no further card queries.
            var cards = dataContext.GetCardQuery(null).Include(c => c.Currency).Where(c => cardIds.Contains(c.RecordID)).ToList()
                .ToDictionary(c => c.RecordID);
            // A customer can have several selling-details rows; the first one read supplies the
            // tax id.
            var taxIds = dataContext.GetTable<PFCustomerSellingDetails>().Where(d => cardIds.Contains(d.CustomerId)).ToList()
                .GroupBy(d => d.CustomerId).ToDictionary(g => g.Key, g => g.First().TaxIdNumber);
            // Categories, referral sources, shipping methods and terms are loaded in full on each
            // call and resolved in memory by id.
            var categories = dataContext.GetTable<PFCategory>().ToList().ToDictionary(c => c.RecordID, c => c.CategoryName);
            var referralSources = dataContext.GetTable<PFReferralSource>().ToList().ToDictionary(r => r.RecordID, r => r.Description);
            var shippingMethods = dataContext.GetTable<PFShippingMethod>().ToList().ToDictionary(s => s.RecordID, s => s.Description);
            var terms = dataContext.GetTable<PFTerm>().ToList().ToDictionary(t => t.RecordID);

            foreach (var (summary, termsId, dateOccurred) in list)
            {
                var card = cards.GetValueOr(summary.CardId, (PFCard)null);
                summary.Card = card.ToRptCardSummaryWithDETAIL();
                // The salesperson is an empty summary, not null, when its id is 0 or its card was
                // not loaded.
                summary.SalePerson = summary.SalePersonId != 0 && cards.ContainsKey(summary.SalePersonId)
                    ? cards[summary.SalePersonId].ToRptCardSummary()
                    : new RptCardSummary();
                // The customer's own currency is used when the card has one; otherwise the
                // currency passed in, the company's local one from the callers, is used.
                summary.Currency = card?.Currency != null ? (VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common.IRptCurrency)card.Currency.ToRptCurrency() : currency;
                summary.TaxIdNumber = taxIds.GetValueOr(summary.CardId, (string)null);
                summary.Category = categories.GetValueOr(summary.CategoryId, (string)null);
                summary.ReferralSource = referralSources.GetValueOr(summary.ReferralSourceId, (string)null);
                summary.ShippingMethod = shippingMethods.GetValueOr(summary.ShippingMethodId, (string)null);
                // A due date is set only when the terms id is present and found. Otherwise DueDate
                // keeps whatever value the summary already had.
                if (termsId != null && terms.TryGetValue(termsId.Value, out var term))
                {
                    summary.DueDate = PresentationSalesRepository.GetDueDate((TermsPaymentType)term.PaymentType, term.NumberOfDaysForBalanceDue, dateOccurred);
                }
            }

            // The summaries come back in input order, so the date and RecordID ordering from the
            // queries survives.
            return list.Select(s => s.Summary).ToList();
        }

        /// <summary>The discounts that settled returns took off each of the sales.</summary>
        private static Dictionary<int, (decimal Amount, decimal AmountForeign)> GetSaleDiscounts(IEFFlatPresentationContext dataContext, List<int> saleIds)
        {
            // Only settle-return lines that point at a sale are read. The id filter runs in memory
            // over all such lines after loading. Null amounts count as zero in the per-sale sums,
            // so two returns of 10 and 5 on one sale give 15.
            return dataContext.GetTable<PFBusinessEventLine>()
                .Where(l => l.Type == PSettleSaleReturnToSaleEventLine.PSettleSaleReturnToSaleEventLine_TypeId && l.SaleEventId != null)
                .Select(l => new { SaleEventId = l.SaleEventId.Value, l.Amount, l.AmountForeign })
                .ToList()
                .Where(l => saleIds.Contains(l.SaleEventId))
                .GroupBy(l => l.SaleEventId)
                .ToDictionary(g => g.Key, g => (g.Sum(l => l.Amount ?? 0), g.Sum(l => l.AmountForeign ?? 0)));
        }

        /// <summary>
        /// The sales of the range by customer, as GetCustomerSaleSummary lists them, one row each
        /// with the amount without tax as its line amount, the job of its first line with a job
        /// and the customer's first address.
        /// </summary>
        internal IEnumerable<IRptGISCustomer> GetGISCustomerList(DateTime fromDate, DateTime toDate, SaleReportStatus status)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The local currency is the fallback for customers whose card has no currency of
                // its own.
                var currency = CompanySettingsHelper.GetLocalCurrency(dataContext);
                var rows = new List<RptGISCustomer>();
                // Maps a sale's RecordID to the job of its first line that carries a job.
                var jobs = new Dictionary<int, int?>();
                // Every status other than Order and Quote, including All, Open, Closed, Good and
                // Invoice, reads invoices.
                if (status != SaleReportStatus.Order && status != SaleReportStatus.Quote)
                {
                    var sales = GetSaleEvents(dataContext, fromDate, toDate, status);
                    // LineAmount is the sale amount without tax, with its foreign part and
                    // currency.
                    rows.AddRange(FillCustomerSales(dataContext, sales.Select(s => (new RptGISCustomer(s)
                    {
                        LineAmount = new AmountValue(s.CachedAmount ?? 0, s.CachedAmountForeign, s.ForeignCurrencyId)
                    }, s.TermsId, s.DateOccurred)), currency));
                    var saleIds = sales.Select(s => s.RecordID).ToList();
                    foreach (var line in dataContext.GetTable<PFBusinessEventLine>()
                                 .Where(l => l.ParentBusinessEventId != null && l.JobId != null && saleIds.Contains(l.ParentBusinessEventId.Value))
                                 .OrderBy(l => l.LineNumber).ToList())
                    {
                        if (!jobs.ContainsKey(line.ParentBusinessEventId.Value))
                        {
                            jobs.Add(line.ParentBusinessEventId.Value, line.JobId);
                        }
                    }
                }

                // Orders and quotes are added only for All or their own status, so Open, Closed,
                // Good and Invoice yield invoices alone.
                if (status == SaleReportStatus.All || status == SaleReportStatus.Order)
                {
                    // Orders go through the summary builder and are then copied into a row made
                    // from their ids, because that row constructor does not take the order itself.
                    rows.AddRange(GetCustomerSaleSummary_FromSaleOrderEvent(dataContext, fromDate, toDate, currency)
                        .Select(o => ToGISCustomer(o, new RptGISCustomer(o.RecordId, o.EventId, o.CardId, o.DateOccurred))));
                }

                if (status == SaleReportStatus.All || status == SaleReportStatus.Quote)
                {
                    rows.AddRange(GetCustomerSaleSummary_FromSaleQuoteEvent(dataContext, fromDate, toDate, currency)
                        .Select(q => ToGISCustomer(q, new RptGISCustomer(q.RecordId, q.EventId, q.CardId, q.DateOccurred))));
                }

                // All referenced jobs are loaded in a single query and turned into report jobs by
                // id.
                var jobIds = jobs.Values.Where(j => j != null).Select(j => j.Value).Distinct().ToList();
                var rptJobs = dataContext.GetTable<PFJob>().Where(j => jobIds.Contains(j.RecordID)).ToList()
                    .ToDictionary(j => j.RecordID, j => PresentationDomainReportEntityFactory.CreateRptJob(j));
                var addresses = GetFirstAddresses(dataContext, rows.Select(r => r.CardId).Distinct().ToList());
                // Ids run from 1 in list order: invoices first, then orders, then quotes.
                var id = 1;
                foreach (var row in rows)
                {
                    row.Id = id++;
                    row.JobId = jobs.GetValueOr(row.RecordId, (int?)null);
                    // A report job is attached only when a job id was found for the row's
                    // RecordId.
                    row.Job = row.JobId != null ? rptJobs[row.JobId.Value] : null;
                    // Cards with no first address, or not loaded at all, leave BillingAddress
                    // null.
                    row.BillingAddress = addresses.GetValueOr(row.CardId, (RptAddresses)null);
                }

                return rows.Cast<IRptGISCustomer>().ToList();
            }
        }

        /// <summary>An order or quote summary copied into a by-customer row.</summary>
        private static RptGISCustomer ToGISCustomer(RptCustomerSaleSummary summary, RptGISCustomer row)
        {
            // Every shared field is copied so that order and quote rows read the same as invoice
            // rows. LineAmount takes the sale amount, matching the tax-exclusive amount used for
            // invoices.
            row.Card = summary.Card;
            row.SalePerson = summary.SalePerson;
            row.SalePersonId = summary.SalePersonId;
            row.Currency = summary.Currency;
            row.SaleAmount = summary.SaleAmount;
            row.TaxAmount = summary.TaxAmount;
            row.TotalAmount = summary.TotalAmount;
            row.AppliedAmount = summary.AppliedAmount;
            row.DatePromised = summary.DatePromised;
            row.DueDate = summary.DueDate;
            row.ReferenceForCard = summary.ReferenceForCard;
            row.Category = summary.Category;
            row.CategoryId = summary.CategoryId;
            row.ReferralSource = summary.ReferralSource;
            row.ShippingMethod = summary.ShippingMethod;
            row.Status = summary.Status;
            row.LineAmount = summary.SaleAmount;
            return row;
        }

        /// <summary>The first address of each of the cards.</summary>
        private static Dictionary<int, RptAddresses> GetFirstAddresses(IEFFlatPresentationContext dataContext, List<int> cardIds)
        {
            // The address with index 1 counts as the first. A card without one maps to null, and a
            // card that is not found is absent from the map, which callers read as null through
            // GetValueOr.
            return dataContext.GetCardWithAddressesQuery().Where(c => cardIds.Contains(c.RecordID)).ToList()
                .ToDictionary(c => c.RecordID, c => c.CardAddress.FirstOrDefault(a => a.AddressIndex == 1)?.Address.ToRptAddresses());
        }

        /// <summary>
        /// The item lines of the sales of the range, one row each, by the same status rules as the
        /// sales by customer: the item, quantity, amount without tax, cost of sale (from the
        /// inventory moved by an invoice), customer, salesperson and job.
        /// </summary>
        internal IEnumerable<IRptGISSale> GetGISSaleList(DateTime fromDate, DateTime toDate, SaleReportStatus status)
        {
            // Two contexts are open at once: the flat one for lines, costs and lookups, and the
            // other for the sale, order and quote entities that the row constructors take.
            using (var dataContext = CreateEFFlatDataContext())
            using (var efContext = DataContextFactory.GetEFContext(CompanyFile))
            {
                var currency = CompanySettingsHelper.GetLocalCurrency(dataContext);
                var from = fromDate.Date;
                var to = toDate.Date.AddDays(1);
                // Each row keeps its raw line values beside it until the batch lookups below are
                // loaded, and they are applied in one pass.
                var rows = new List<(RptGISSale Row, int? ItemId, decimal? Quantity, decimal? Amount, decimal? AmountForeign, int? JobId, int? LocationId, int? CardId, int? ForeignCurrencyId)>();

                if (status != SaleReportStatus.Order && status != SaleReportStatus.Quote)
                {
                    // Invoice ids come from the same status rules as the by-customer list, and the
                    // full sale entities are then fetched by those ids.
                    var saleIds = GetSaleEvents(dataContext, fromDate, toDate, status).Select(s => s.RecordID).ToList();
                    var sales = efContext.GetTable<PSaleEvent>().Where(s => saleIds.Contains(s.RecordID)).ToList().ToDictionary(s => s.RecordID);
                    // Only item lines are read, ordered by sale and then line number, so rows
                    // follow each sale's line order.
                    var lines = dataContext.GetTable<PFBusinessEventLine>()
                        .Where(l => l.Type == PSaleEventItemLine.PSaleEventItemLine_TypeId && l.ParentBusinessEventId != null && saleIds.Contains(l.ParentBusinessEventId.Value))
                        .OrderBy(l => l.ParentBusinessEventId).ThenBy(l => l.LineNumber).ToList();
                    // The cost of each inventory movement is its unit amount times its quantity.
                    var costs = dataContext.GetTable<PFInventoryTransaction>()
                        .Where(t => t.BusinessEventId != null && saleIds.Contains(t.BusinessEventId.Value))
                        .Select(t => new { BusinessEventId = t.BusinessEventId.Value, t.ItemId, Cost = t.UnitAmount * (decimal)t.Quantity })
                        .ToList();
                    rows.AddRange(lines.Select(l =>
                    {
                        var sale = sales[l.ParentBusinessEventId.Value];
                        var row = new RptGISSale(sale)
                        {
                            CostOfSale = Math.Abs(costs.Where(c => c.BusinessEventId == sale.RecordID && c.ItemId == l.ItemId).Sum(c => c.Cost))
                        };
                        return (row, l.ItemId, l.UnitCount, l.Amount, l.AmountForeign, l.JobId, l.LocationId, sale.CardId, sale.ForeignCurrencyId);
                    }));
                }

                if (status == SaleReportStatus.All || status == SaleReportStatus.Order)
                {
                    // Orders are filtered by date only, with no card filter, and their item lines
                    // are then matched by parent id.
                    var orders = efContext.GetTable<PSaleOrder>().Where(o => o.DateOccurred >= from && o.DateOccurred < to).ToList().ToDictionary(o => o.RecordID);
                    var orderIds = orders.Keys.ToList();
                    rows.AddRange(dataContext.GetTable<PFSaleOrderLine>()
                        .Where(l => l.Type == PSaleOrderItemLine.PSaleOrderItemLine_TypeId && orderIds.Contains(l.ParentSaleOrderId))
                        .OrderBy(l => l.ParentSaleOrderId).ThenBy(l => l.LineNumber).ToList()
                        .Select(l => (new RptGISSale(orders[l.ParentSaleOrderId]), l.ItemId, l.UnitCount, l.Amount, l.AmountForeign, l.JobId, l.LocationId,
                            orders[l.ParentSaleOrderId].CardId, orders[l.ParentSaleOrderId].ForeignCurrencyId)));
                }

                if (status == SaleReportStatus.All || status == SaleReportStatus.Quote)
                {
                    var quotes = efContext.GetTable<PSaleQuote>().Where(q => q.DateOccurred >= from && q.DateOccurred < to).ToList().ToDictionary(q => q.RecordID);
                    var quoteIds = quotes.Keys.ToList();
                    // Quote lines carry no location, so their location is null.
                    rows.AddRange(dataContext.GetTable<PFSaleQuoteLine>()
                        .Where(l => l.Type == PSaleQuoteItemLine.PSaleQuoteItemLine_TypeId && quoteIds.Contains(l.ParentSaleQuoteId))
                        .OrderBy(l => l.ParentSaleQuoteId).ThenBy(l => l.LineNumber).ToList()
                        .Select(l => (new RptGISSale(quotes[l.ParentSaleQuoteId]), l.ItemId, l.UnitCount, l.Amount, l.AmountForeign, l.JobId, (int?)null,
                            quotes[l.ParentSaleQuoteId].CardId, quotes[l.ParentSaleQuoteId].ForeignCurrencyId)));
                }

                // Items, cards, addresses and jobs are each loaded once for all rows, whatever
                // source the rows came from.
                var itemIds = rows.Where(r => r.ItemId != null).Select(r => r.ItemId.Value).Distinct().ToList();
                var items = dataContext.GetTable<PFItem>()
                    .Include(i => i.InventoriedItem).Include(i => i.ItemCustomFieldValue)
                    .Include(i => i.InventoryCustomListValue).ThenInclude(v => v.CustomListValue.CustomList)
                    .Where(i => itemIds.Contains(i.RecordID)).ToList()
                    .ToDictionary(i => i.RecordID, i => PresentationDomainReportEntityFactory.CreateRptItemSummary(i));
                // The card set covers customers and salespeople, so one query and one address
                // lookup serve both.
                var cardIds = rows.SelectMany(r => new[] { r.CardId, r.Row.SalePersonId }).Where(c => c != null).Select(c => c.Value).Distinct().ToList();
                var cards = dataContext.GetCardQuery(null).Include(c => c.Currency).Where(c => cardIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
                var addresses = GetFirstAddresses(dataContext, cardIds);
                var jobIds = rows.Where(r => r.JobId != null).Select(r => r.JobId.Value).Distinct().ToList();
                var jobs = dataContext.GetTable<PFJob>().Where(j => jobIds.Contains(j.RecordID)).ToList()
                    .ToDictionary(j => j.RecordID, j => PresentationDomainReportEntityFactory.CreateRptJob(j));

                var id = 1;
                foreach (var r in rows)
                {
                    var row = r.Row;
                    row.Id = id++;
                    row.ItemId = r.ItemId;
                    // An item id that does not resolve leaves Item null.
                    row.Item = r.ItemId != null ? items.GetValueOr(r.ItemId.Value, (PresentationDomain.Reporting.Entities.Inventory.RptItemSummary)null) : null;
                    // A missing quantity or amount counts as zero.
                    row.Quantity = r.Quantity ?? 0;
                    row.Amount = new AmountValue(r.Amount ?? 0, r.AmountForeign, r.ForeignCurrencyId);
                    row.LocationId = r.LocationId;
                    row.JobId = r.JobId;
                    row.Job = r.JobId != null ? jobs[r.JobId.Value] : null;
                    // Unlike the by-customer list, a missing customer or salesperson here is null
                    // rather than an empty summary.
                    row.Customer = r.CardId != null && cards.ContainsKey(r.CardId.Value) ? cards[r.CardId.Value].ToRptCardSummary() : null;
                    row.SalePerson = row.SalePersonId != null && cards.ContainsKey(row.SalePersonId.Value) ? cards[row.SalePersonId.Value].ToRptCardSummary() : null;
                    row.BillingAddress = r.CardId != null ? addresses.GetValueOr(r.CardId.Value, (RptAddresses)null) : null;
                    // The customer's currency is used when its card has one; otherwise the
                    // company's local currency is used.
                    row.Currency = r.CardId != null && cards.ContainsKey(r.CardId.Value) && cards[r.CardId.Value].Currency != null
                        ? (VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common.IRptCurrency)cards[r.CardId.Value].Currency.ToRptCurrency()
                        : currency;
                }

                return rows.Select(r => r.Row).Cast<IRptGISSale>().ToList();
            }
        }

        #endregion Sales

        #region Analyse Sales

        /// <summary>
        /// The sales of each customer in the range, with its share of the sales of all customers
        /// in percent, in card name order.
        /// </summary>
        internal IEnumerable<IRptCustomerAnalyseSales> GetCustomerAnalyseSales(DateTime fromDate, DateTime toDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // The lookup is built once for the range, and GetCardTotalSales reads it for each
                // card.
                var cardTotalSalesLookup = GetCardTotalSalesLookup(context, CardType.Customer, fromDate, toDate);
                var localCurrency = GetLocalCurrency();
                // The first selling-details row per customer supplies the salesperson, terms, tax
                // and ABN fields and the credit limit.
                var sellingDetails = context.GetTable<PFCustomerSellingDetails>().Include(d => d.SalesPerson).ToList()
                    .GroupBy(d => d.CustomerId).ToDictionary(g => g.Key, g => g.First());

                // The base query is materialised first, and each card is then projected in memory.
                var rows = GetCustomerAndSalesPersonAnalyseSalesBaseQuery(context, CardType.Customer)
                    .ToList()
                    .Select(card =>
                    {
                        var details = sellingDetails.GetValueOr(card.RecordID, (PFCustomerSellingDetails)null);
                        var total = GetCardTotalSales(cardTotalSalesLookup, card, fromDate, toDate);
                        return new RptCustomerAnalyseSales(card.RecordID)
                        {
                            Card = RptCardHelper.InsertFields(RptCardHelper.ToRptCardSummaryWithDETAIL(card), GetIdentifierStringByCard(card)),
                            TotalSalesValue = total,
                            TotalActivity = GetCardActivity(card, fromDate, toDate),
                            Currency = card.Currency != null ? RptCurrencyHelper.ToRptCurrency(card.Currency) : localCurrency,
                            SalePersonName = details?.SalesPerson?.ToRptCardSummary().CardName,
                            CustomerTerms = details != null ? RepositoryHelper.GetTermsDescription(context, details.TermsId, card.RecordID, CardType.Customer) : null,
                            TaxIdNumber = details?.TaxIdNumber,
                            ABNNumber = details?.ABNNumber,
                            ABNBranch = details?.ABNBranch,
                            CreditLimitValue = details != null ? new AmountValue(details.CreditLimit, details.CreditLimitForeign, card.ForeignCurrencyId) : null
                        };
                    })
                    .ToList();

                // Shares are taken over the local-currency totals of all customers. A customer
                // with 250 of 1000 gets 25. When the grand total is 0, every share is 0, which
                // avoids a division by zero.
                var allSales = rows.Sum(r => r.TotalSalesValue.ValueInLocalCurrency);
                rows.ForEach(r => r.PercentTotalSales = allSales == 0 ? 0 : (double)(r.TotalSalesValue.ValueInLocalCurrency / allSales * 100));
                // Rows are sorted by card name only after the shares are computed, so the sort
                // does not affect the percentages.
                return rows.OrderBy(r => r.Card.CardName).Cast<IRptCustomerAnalyseSales>().ToList();
            }
        }

        /// <summary>
        /// The sales of each customer in the two ranges side by side, with its sale and payment
        /// history: last sale and payment, highest sale and balance and the average days to pay.
        /// </summary>
        internal IEnumerable<IRptCustomerAnalyseSalesFYComparison> GetCustomerAnalyseSalesFYComparison(DateTime fromDate, DateTime toDate,
            DateTime selectedFromDate, DateTime selectedToDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Each range has its own lookup, and each card reads one total from each for the
                // side-by-side columns.
                var lookup = GetCardTotalSalesLookup(context, CardType.Customer, fromDate, toDate);
                var selectedLookup = GetCardTotalSalesLookup(context, CardType.Customer, selectedFromDate, selectedToDate);
                var localCurrency = GetLocalCurrency();
                // The whole history table is loaded, and the first row per card is kept.
                var histories = context.GetTable<PFCardBalanceAndHistory>().ToList().GroupBy(h => h.CardId).ToDictionary(g => g.Key, g => g.First());
                // The last sale date is taken over every invoice of the customer, not just those
                // in either range, and is computed by the query's grouping.
                var lastSales = context.GetTable<PFBusinessEvent>()
                    .Where(s => s.Type == PSaleEvent.PSaleEvent_TypeId && s.CardId != null)
                    .GroupBy(s => s.CardId.Value)
                    .Select(g => new { CardId = g.Key, Last = g.Max(s => s.DateOccurred) })
                    .ToDictionary(s => s.CardId, s => s.Last);

                return GetCustomerAndSalesPersonAnalyseSalesBaseQuery(context, CardType.Customer)
                    .ToList()
                    .Select(card =>
                    {
                        var history = histories.GetValueOr(card.RecordID, (PFCardBalanceAndHistory)null);
                        return new RptCustomerAnalyseSalesFYComparison(card.RecordID)
                        {
                            Card = RptCardHelper.InsertFields(RptCardHelper.ToRptCardSummaryWithDETAIL(card), GetIdentifierStringByCard(card)),
                            Currency = card.Currency != null ? RptCurrencyHelper.ToRptCurrency(card.Currency) : localCurrency,
                            TotalSalesValue = GetCardTotalSales(lookup, card, fromDate, toDate),
                            SelectedYearTotalSalesValue = GetCardTotalSales(selectedLookup, card, selectedFromDate, selectedToDate),
                            LastSalesDate = lastSales.ContainsKey(card.RecordID) ? lastSales[card.RecordID] : (DateTime?)null,
                            LastPaymentDate = history?.HistoryLastPayment,
                            AverageDaysToPay = history == null || history.HistoryTotalNumberPaid == 0 ? 0 : (decimal)history.HistoryTotalDaysToPay / history.HistoryTotalNumberPaid,
                            HighestSalesAmountValue = new AmountValue(history?.HistoryHighestTransactionAmount ?? 0, history?.HistoryHighestTransactionAmountForeign, card.ForeignCurrencyId),
                            HighestBalanceValue = new AmountValue(history?.HistoryHighestBalance ?? 0, history?.HistoryHighestBalanceForeign, card.ForeignCurrencyId)
                        };
                    })
                    .Cast<IRptCustomerAnalyseSalesFYComparison>()
                    .ToList();
            }
        }

        #endregion Analyse Sales
    }
}
