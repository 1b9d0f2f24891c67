/*
 * Reads sales, credit notes, purchases, sale orders and quotes for the sales widgets. It produces
 * monthly totals for recent months, twelve-month histories set beside the year before, top
 * customers, item margins and pending sales. The private static methods use a context supplied by
 * the caller, while the internal ones open and dispose their own. Most queries filter a date range
 * in the database (start included, end excluded), read a few columns, and then group in memory.
 * The customer and supplier histories share MonthlyHistory, which fills months that have no
 * amounts with zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        /// <summary>
        /// The sales (amounts before tax) of the three months before today's month and of that
        /// month, a month each, dated the first of the month; grouped in memory where the database
        /// runs only simple SQL.
        /// </summary>
        private static IEnumerable<BusinessInsightsSalesVSBudgetSummary> GetSales(IEFPresentationContext context, DateTime today, bool isSqlCe)
        {
            // Both bounds are built from the first of today's month, so any day in May gives 1
            // February up to but not including 1 June. That covers February, March, April and May.
            var fromDate = new DateTime(today.Year, today.Month, 1).AddMonths(-3);
            var toDate = new DateTime(today.Year, today.Month, 1).AddMonths(1);
            var sales = context.GetTable<PBusinessEvent>().OfType<PSaleEvent>()
                .Where(sale => sale.DateOccurred >= fromDate && sale.DateOccurred < toDate);

            // For SQL CE the rows are read first and grouped in memory. Otherwise the grouping by
            // year and month is translated into the query. Both branches give the same year, month
            // and total, and months with no sales are absent rather than zero.
            var months = isSqlCe
                ? sales.Select(sale => new { sale.DateOccurred, sale.CachedAmount }).ToList()
                    .GroupBy(sale => new { sale.DateOccurred.Year, sale.DateOccurred.Month }, sale => sale.CachedAmount)
                    .Select(month => new { month.Key.Year, month.Key.Month, Value = month.Sum() })
                    .ToList()
                : sales.GroupBy(sale => new { sale.DateOccurred.Year, sale.DateOccurred.Month }, sale => sale.CachedAmount)
                    .Select(month => new { month.Key.Year, month.Key.Month, Value = month.Sum() })
                    .ToList();

            // No empty months are added here, so a caller may get fewer than four rows.
            return months.Select(month => new BusinessInsightsSalesVSBudgetSummary
            {
                DateOccured = new DateTime(month.Year, month.Month, 1),
                Value = month.Value
            }).ToList();
        }

        /// <summary>
        /// The invoices (Item1) and credit notes (Item2, as positive amounts) of the three months
        /// before today's month and of that month, a month each: their amount, or their count;
        /// only the ones still owing when showOnlyOpenStatus is set.
        /// </summary>
        private static Tuple<IEnumerable<BusinessInsightsSalesActivitiesSummary>, IEnumerable<BusinessInsightsSalesActivitiesSummary>> GetSalesAndCreditNote(
            IEFPresentationContext context, DateTime today, SalesActivitiesDisplayOptions displayOptions, bool showOnlyOpenStatus)
        {
            // Unlike GetSales, today is not moved to the first of the month, so the day matters:
            // the 15th of May reads from 15 February up to 15 June. A sale is open when its amount
            // plus tax, less what has been applied, is not zero.
            var sales = context.GetTable<PBusinessEvent>().OfType<PSaleEvent>()
                .Where(sale => sale.DateOccurred < today.AddMonths(1) && sale.DateOccurred >= today.AddMonths(-3)
                               && (!showOnlyOpenStatus || sale.CachedAmount + sale.CachedTaxAmount - sale.AppliedAmount != 0))
                .Select(sale => new { sale.DateOccurred, sale.CachedAmount })
                .ToList();

            List<BusinessInsightsSalesActivitiesSummary> ByMonth(bool creditNotes)
            {
                // Credit notes are the sales with a negative amount, and a zero-amount sale counts
                // as an invoice. Each month is dated by its earliest sale, not by the first of the
                // month. Math.Abs turns a credit note month of -120 into 120, and QuantityOfItems
                // counts documents instead of summing them.
                return sales.Where(sale => (sale.CachedAmount < 0) == creditNotes)
                    .GroupBy(sale => new { sale.DateOccurred.Year, sale.DateOccurred.Month })
                    .Select(month => new BusinessInsightsSalesActivitiesSummary
                    {
                        DateOccured = month.Min(sale => sale.DateOccurred),
                        Value = displayOptions == SalesActivitiesDisplayOptions.QuantityOfItems
                            ? month.Count()
                            : Math.Abs(month.Sum(sale => sale.CachedAmount))
                    })
                    .ValidateQuarterlyData(today)
                    .ToList();
            }

            return Tuple.Create<IEnumerable<BusinessInsightsSalesActivitiesSummary>, IEnumerable<BusinessInsightsSalesActivitiesSummary>>(ByMonth(false), ByMonth(true));
        }

        /// <summary>
        /// Ranks customers by sales (before tax) over numberPeriods months from
        /// startOfFinancialYear, the ten largest, smallest first, padded to ten rows.
        /// </summary>
        internal IEnumerable<IBusinessInsightsTopCustomersSummary> GetTopCustomers(DateTime startOfFinancialYear, int numberPeriods)
        {
            using (var entities = CreateEFFlatDataContext())
            {
                // numberPeriods is a count of months, so 12 covers the whole financial year.
                var toDate = startOfFinancialYear.AddMonths(numberPeriods);
                // Sales with no card are dropped. Grouping, sorting and Take(10) all run in the
                // database, so only the ten largest totals come back. The ?? 0M covers a group
                // whose amounts are all null, where Sum yields null.
                var totals = entities.GetTable<PFBusinessEvent>()
                    .Where(sale => sale.Type == PSaleEvent.PSaleEvent_TypeId && sale.CardId != null
                                   && sale.DateOccurred >= startOfFinancialYear && sale.DateOccurred < toDate)
                    .GroupBy(sale => sale.CardId, sale => sale.CachedAmount)
                    .Select(card => new { CardId = card.Key, Value = card.Sum() ?? 0M })
                    .OrderByDescending(card => card.Value)
                    .Take(10)
                    .ToList();
                // CardId cannot be null here because the query above excluded null card ids.
                var cardIds = totals.Select(card => card.CardId.Value).ToList();
                // Only the cards of the ten ranked customers are loaded, keyed by record id for
                // the lookup below.
                var cards = entities.GetTable<PFCard>().Where(card => cardIds.Contains(card.RecordID)).ToList().ToDictionary(card => card.RecordID);

                // The rows are put in ascending order before being handed on. An individual shows
                // as "Name, Name2" and any other card by its company name. A card id with no
                // matching card gets an empty description.
                return ValidatesTopCustomersSummaryData(totals
                    .Select(total => (IBusinessInsightsTopCustomersSummary)new BusinessInsightsTopCustomersSummary
                    {
                        Description = cards.TryGetValue(total.CardId.Value, out var card) ? (card.IsIndividual ? card.Name + ", " + card.Name2 : card.CompanyName) : string.Empty,
                        Value = total.Value
                    })
                    .OrderBy(customer => customer.Value)
                    .ToList());
            }
        }

        /// <summary>
        /// Twelve months from startOfFinancialYear: what was sold (before tax) in each, with the
        /// same month of the year before.
        /// </summary>
        internal IEnumerable<IBusinessInsightsCustomerSalesHistorySummary> GetCustomerSalesHistory(DateTime startOfFinancialYear)
        {
            using (var context = CreateEFDataContext())
            {
                // Twenty-four months are read, the year before as well as the year shown, so that
                // every month has its comparison month available.
                var fromDate = startOfFinancialYear.AddMonths(-12);
                var toDate = startOfFinancialYear.AddMonths(12);
                // The rows are read as an anonymous type and then turned into value tuples in
                // memory, the shape MonthlyHistory takes.
                var sales = context.GetTable<PBusinessEvent>().OfType<PSaleEvent>()
                    .Where(sale => sale.DateOccurred >= fromDate && sale.DateOccurred < toDate)
                    .Select(sale => new { sale.DateOccurred, sale.CachedAmount })
                    .ToList()
                    .Select(sale => (sale.DateOccurred, sale.CachedAmount));

                return MonthlyHistory(startOfFinancialYear, sales)
                    .Select(month => new BusinessInsightsCustomerSalesHistorySummary { DateOccured = month.Item1, Value = month.Item2, LastYearValue = month.Item3 })
                    .ToList();
            }
        }

        // The purchases are totalled a month in the database.
        private static IEnumerable<IBusinessInsightsSupplierPurchaseHistorySummary> GetSupplierPurchaseHistorySql(DateTime startOfFinancialYear, IEFPresentationContext context)
        {
            // Uses the same twenty-four-month window as the customer history.
            var fromDate = startOfFinancialYear.AddMonths(-12);
            var toDate = startOfFinancialYear.AddMonths(12);
            // The year-and-month grouping runs in the database, and each monthly total is then
            // dated the first of its month. MonthlyHistory regroups these rows, which leaves one
            // total per month unchanged.
            var purchases = context.GetTable<PBusinessEvent>().OfType<PPurchaseEvent>()
                .Where(purchase => purchase.DateOccurred >= fromDate && purchase.DateOccurred < toDate)
                .GroupBy(purchase => new { purchase.DateOccurred.Year, purchase.DateOccurred.Month }, purchase => purchase.CachedAmount)
                .Select(month => new { month.Key.Year, month.Key.Month, Value = month.Sum() })
                .ToList()
                .Select(month => (new DateTime(month.Year, month.Month, 1), month.Value));

            return PurchaseHistory(startOfFinancialYear, purchases);
        }

        // The purchases are read and totalled a month in memory.
        private static IEnumerable<IBusinessInsightsSupplierPurchaseHistorySummary> GetSupplierPurchaseHistorySqlCe(DateTime startOfFinancialYear, IEFPresentationContext context)
        {
            var fromDate = startOfFinancialYear.AddMonths(-12);
            var toDate = startOfFinancialYear.AddMonths(12);
            // This variant reads every purchase in the window. The monthly grouping is left to
            // MonthlyHistory.
            var purchases = context.GetTable<PBusinessEvent>().OfType<PPurchaseEvent>()
                .Where(purchase => purchase.DateOccurred >= fromDate && purchase.DateOccurred < toDate)
                .Select(purchase => new { purchase.DateOccurred, purchase.CachedAmount })
                .ToList()
                .Select(purchase => (purchase.DateOccurred, purchase.CachedAmount));

            return PurchaseHistory(startOfFinancialYear, purchases);
        }

        private static IEnumerable<IBusinessInsightsSupplierPurchaseHistorySummary> PurchaseHistory(DateTime startOfFinancialYear, IEnumerable<(DateTime, decimal)> purchases)
        {
            return MonthlyHistory(startOfFinancialYear, purchases)
                .Select(month => new BusinessInsightsSupplierPurchaseHistorySummary { DateOccured = month.Item1, Value = month.Item2, LastYearValue = month.Item3 })
                .ToList();
        }

        /// <summary>
        /// For each of the twelve months from startOfFinancialYear: the month, the amounts dated in
        /// it, and the amounts dated in the same month a year earlier.
        /// </summary>
        private static IEnumerable<Tuple<DateTime, decimal, decimal>> MonthlyHistory(DateTime startOfFinancialYear, IEnumerable<(DateTime Date, decimal Amount)> amounts)
        {
            // Every amount is keyed by the first of its month, so the lookups below can match on a
            // whole month whatever the day.
            var byMonth = amounts
                .GroupBy(amount => new DateTime(amount.Date.Year, amount.Date.Month, 1), amount => amount.Amount)
                .ToDictionary(month => month.Key, month => month.Sum());
            // Normalising the start to the first of its month makes the generated months match the
            // keys built above.
            var firstMonth = new DateTime(startOfFinancialYear.Year, startOfFinancialYear.Month, 1);

            // A start in July yields July through June. Each month takes its own total, or 0 when
            // absent, and the total keyed twelve months earlier as its last-year value.
            return Enumerable.Range(0, 12)
                .Select(index => firstMonth.AddMonths(index))
                .Select(month => Tuple.Create(month,
                    byMonth.TryGetValue(month, out var value) ? value : 0M,
                    byMonth.TryGetValue(month.AddMonths(-12), out var lastYear) ? lastYear : 0M))
                .ToList();
        }

        /// <summary>
        /// The items sold in the twelve months from startOfLastFinancialYear with what they sold
        /// for, what they cost (their inventory transactions on those sales) and the margin, the
        /// ten best margins first.
        /// </summary>
        internal IEnumerable<IBusinessInsightsItemProfitMarginSummary> GetItemProfitMargin(DateTime startOfLastFinancialYear)
        {
            using (var context = CreateEFDataContext())
            {
                // The window is twelve months from startOfLastFinancialYear, with the end
                // excluded.
                var toDate = startOfLastFinancialYear.AddMonths(12);
                // Sale lines are joined to their sales for the date filter. Lines without an item
                // are dropped, since there is nothing to group them under.
                var lines = context.GetTable<PSaleEvent>()
                    .Join(context.GetTable<PSaleEventItemLine>(), sale => sale.RecordID, line => line.ParentBusinessEventId, (sale, line) => new { sale, line })
                    .Where(x => x.sale.DateOccurred >= startOfLastFinancialYear && x.sale.DateOccurred < toDate && x.line.ItemId != null)
                    .Select(x => new { SaleId = x.sale.RecordID, ItemId = x.line.ItemId.Value, x.line.Item.ItemNumber, x.line.Amount })
                    .ToList();
                // The distinct sale ids are used to fetch only the inventory transactions that
                // belong to these sales.
                var saleIds = lines.Select(line => line.SaleId).Distinct().ToList();
                // Cost is the negated quantity times the unit amount, so a transaction of -3 at 10
                // gives a cost of 30. Costs are summed by item across all the selected sales.
                var costs = context.GetTable<PInventoryTransaction>()
                    .Where(transaction => transaction.BusinessEventId != null && saleIds.Contains(transaction.BusinessEventId.Value))
                    .Select(transaction => new { transaction.ItemId, transaction.Quantity, transaction.UnitAmount })
                    .ToList()
                    .GroupBy(transaction => transaction.ItemId)
                    .ToDictionary(item => item.Key, item => item.Sum(transaction => -(decimal)transaction.Quantity * transaction.UnitAmount));

                return lines
                    .GroupBy(line => new { line.ItemId, line.ItemNumber })
                    .Select(item =>
                    {
                        // A line with no amount counts as zero sales.
                        var salesAmount = item.Sum(line => line.Amount.GetValueOrDefault());
                        // An item with no inventory transactions gets a cost of 0, which gives a
                        // margin of 100 when its sales are not zero.
                        var cost = costs.TryGetValue(item.Key.ItemId, out var itemCost) ? itemCost : 0M;
                        // The margin is a percentage of sales rounded to two places, so sales of
                        // 200 with a cost of 150 give 25.00. Zero sales give 0 rather than a
                        // division by zero. Ties are broken by item number before the ten are
                        // taken.
                        return new BusinessInsightsItemProfitMarginSummary
                        {
                            Description = item.Key.ItemNumber,
                            SalesAmount = salesAmount,
                            CostOfSales = cost,
                            Value = salesAmount == 0 ? 0M : Math.Round((salesAmount - cost) / salesAmount * 100M, 2, MidpointRounding.AwayFromZero)
                        };
                    })
                    .OrderByDescending(item => item.Value)
                    .ThenBy(item => item.Description)
                    .Take(10)
                    .ToList();
            }
        }

        /// <summary>
        /// The open sale orders and quotes that the option asks for, the ten oldest, each labelled
        /// with the order or quote label given.
        /// </summary>
        internal IEnumerable<IBusinessInsightsPendingSalesSummary> GetPendingSales(PendingSalesDisplayOptions option, string orderLabel, string quoteLabel)
        {
            using (var context = CreateEFDataContext())
            {
                var pending = new List<BusinessInsightsPendingSalesSummary>();
                // Every option except Quotes includes orders. Together with the check below, any
                // option other than Orders or Quotes includes both kinds.
                if (option != PendingSalesDisplayOptions.Quotes)
                {
                    // Only orders with status 0 are read, and their value includes tax. The card
                    // is read in the same projection so the name can be built after ToList.
                    pending.AddRange(context.GetTable<PSaleOrder>().Where(order => order.Status == 0)
                        .Select(order => new { order.RecordID, order.DateOccurred, order.ReferenceForCard, Value = order.CachedAmount + order.CachedTaxAmount, order.Card })
                        .ToList()
                        .Select(order => PendingSale(order.RecordID, orderLabel, order.Card, order.DateOccurred, order.ReferenceForCard, order.Value)));
                }

                // Every option except Orders includes quotes.
                if (option != PendingSalesDisplayOptions.Orders)
                {
                    pending.AddRange(context.GetTable<PSaleQuote>().Where(quote => quote.Status == 0)
                        .Select(quote => new { quote.RecordID, quote.DateOccurred, quote.ReferenceForCard, Value = quote.CachedAmount + quote.CachedTaxAmount, quote.Card })
                        .ToList()
                        .Select(quote => PendingSale(quote.RecordID, quoteLabel, quote.Card, quote.DateOccurred, quote.ReferenceForCard, quote.Value)));
                }

                // Orders and quotes are ranked together, oldest first with ties broken by record
                // id, and ten are taken from the combined list.
                return pending.OrderBy(sale => sale.DateOccurred).ThenBy(sale => sale.RecordId).Take(10).ToList();
            }
        }

        private static BusinessInsightsPendingSalesSummary PendingSale(int recordId, string label, PCard card, DateTime dateOccurred, string referenceNumber, decimal value)
        {
            // A missing card gives an empty customer name. Otherwise the name follows the same
            // individual or company rule used for top customers.
            return new BusinessInsightsPendingSalesSummary
            {
                RecordId = recordId,
                Description = label,
                CustomerName = card == null ? string.Empty : card.IsIndividual ? card.Name + ", " + card.Name2 : card.CompanyName,
                DateOccurred = dateOccurred,
                ReferenceNumber = referenceNumber,
                Value = value
            };
        }
    }
}
