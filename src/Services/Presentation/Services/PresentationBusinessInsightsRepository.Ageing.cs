using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        /// <summary>
        /// Totals the aged transactions a card: what it owes or is owed in all and in each of the
        /// four periods the transactions were aged into (as at asOfDate, by terms when
        /// isUseTransactionTerms is set), a period with nothing in it left null. Cards of the
        /// card type whose total is zero are left out; the rest come by name.
        /// </summary>
        private IEnumerable<T> GetAgedSummariesByCard<T>(CardType cardType, bool isUseTransactionTerms, DateTime asOfDate, IIntCompanyPreferences preferences, IEnumerable<IAgedItem> agedTransactions)
            where T : BusinessInsightsAgedAnalysisByCardSummary, new()
        {
            var byCard = agedTransactions.OfType<AgedItem>().GroupBy(item => item.CardId).ToList();
            var cardIds = byCard.Select(card => card.Key).ToList();
            var storedCardType = (short)cardType;

            using (var context = CreateEFDataContext())
            {
                var cards = context.GetTable<PCard>()
                    .Where(card => cardIds.Contains(card.RecordID) && card.CardType == storedCardType)
                    .Select(card => new { card.RecordID, card.IsIndividual, card.Name, card.Name2, card.CompanyName })
                    .ToList()
                    .ToDictionary(card => card.RecordID, card => card.IsIndividual ? card.Name + ", " + card.Name2 : card.CompanyName);

                return byCard
                    .Where(card => cards.ContainsKey(card.Key))
                    .Select(card => new T
                    {
                        CardRecordId = card.Key,
                        CardName = cards[card.Key],
                        TotalDue = card.Sum(item => item.BalanceDue),
                        Value0_30Null = NullWhenZero(card.Sum(item => item.Period1)),
                        Value31_60Null = NullWhenZero(card.Sum(item => item.Period2)),
                        Value61_90Null = NullWhenZero(card.Sum(item => item.Period3)),
                        ValueOver90Null = NullWhenZero(card.Sum(item => item.Period4))
                    })
                    .Where(summary => summary.TotalDue != decimal.Zero)
                    .OrderBy(summary => summary.CardName)
                    .ToList();
            }
        }

        private static decimal? NullWhenZero(decimal value)
        {
            return value != 0 ? value : (decimal?)null;
        }

        /// <summary>
        /// What customers owe in four periods, newest first. Ageing by customer PO ages each sale by
        /// its date: within the first period length, then up to the second, up to the third, and
        /// older. The other methods age by due date: not yet due, overdue up to the first period
        /// length, up to the second, and older. Without daily ageing the periods are calendar
        /// months. A period length not given is 30, 60 or 90 days.
        /// </summary>
        internal IEnumerable<IBusinessInsightsAgedReceivableSummary> GetAgedReceivables(ReceivablesAgingMethod receivablesAgingMethod, bool useDailyAgeing, int? daysInFirstAgePeriod,
            int? daysInSecondAgePeriod, int? daysInThirdAgePeriod, PreferencesIdentifyMonthlyAgeingPeriodsBy identifyAgeByMonthNumber, DateTime fromDate)
        {
            var byDateOccurred = receivablesAgingMethod == ReceivablesAgingMethod.CustomerPO;
            var bounds = AgeingBounds(byDateOccurred, useDailyAgeing, daysInFirstAgePeriod, daysInSecondAgePeriod, daysInThirdAgePeriod);
            var today = useDailyAgeing ? fromDate.Date : new DateTime(fromDate.Year, fromDate.Month, 1);
            decimal[] values;

            if (byDateOccurred)
            {
                using (var context = CreateEFDataContext())
                {
                    var openSales = context.GetTable<PBusinessEvent>().OfType<PSaleEvent>()
                        .Where(sale => sale.CachedAmount + sale.CachedTaxAmount - sale.AppliedAmount != 0);
                    values = AgePeriods(bounds, (to, from) => GetAgedRecievableSummaryByPoDate(useDailyAgeing, today, openSales, to, from),
                        openSales.Sum(sale => sale.CachedAmount + sale.CachedTaxAmount - sale.AppliedAmount));
                }
            }
            else
            {
                var owing = GetCustomersOwingByDateOccurred(useDailyAgeing, fromDate).ToList();
                values = AgePeriods(bounds, (to, from) => GetAgedRecievableSummaryBySaleTerms(receivablesAgingMethod, useDailyAgeing, today, owing, to, from, null),
                    owing.Sum(sale => sale.Balance));
            }

            return AgeingLabels(byDateOccurred, useDailyAgeing, bounds, identifyAgeByMonthNumber, today)
                .Select((label, index) => new BusinessInsightsAgedReceivableSummary { Description = label, Value = values[index] })
                .ToList();
        }

        /// <summary>
        /// What is owed to suppliers in four periods, newest first; ageing grouped by settlement
        /// priority ages each purchase by its date, the other methods by due date, as
        /// GetAgedReceivables does.
        /// </summary>
        internal IEnumerable<IBusinessInsightsAgedPayableSummary> GetAgedPayables(PayablesAgingMethod payablesAgingMethod, bool useDailyAgeing, int? daysInFirstAgePeriod,
            int? daysInSecondAgePeriod, int? daysInThirdAgePeriod, PreferencesIdentifyMonthlyAgeingPeriodsBy identifyAgeByMonthNumber, DateTime fromDate)
        {
            var byDateOccurred = payablesAgingMethod == PayablesAgingMethod.GroupBySettlementPriority;
            var bounds = AgeingBounds(byDateOccurred, useDailyAgeing, daysInFirstAgePeriod, daysInSecondAgePeriod, daysInThirdAgePeriod);
            var today = useDailyAgeing ? fromDate.Date : new DateTime(fromDate.Year, fromDate.Month, 1);
            decimal[] values;

            if (byDateOccurred)
            {
                using (var context = CreateEFDataContext())
                {
                    var openPurchases = context.GetTable<PBusinessEvent>().OfType<PPurchaseEvent>()
                        .Where(purchase => purchase.CachedAmount + purchase.CachedTaxAmount - purchase.AppliedAmount != 0);
                    values = AgePeriods(bounds, (to, from) => GetAgedPayableSummaryByPoDate(useDailyAgeing, today, openPurchases, to, from),
                        openPurchases.Sum(purchase => purchase.CachedAmount + purchase.CachedTaxAmount - purchase.AppliedAmount));
                }
            }
            else
            {
                var owed = GetSuppliersOwedByDateOccurred(useDailyAgeing, fromDate).ToList();
                values = AgePeriods(bounds, (to, from) => GetAgedPayableSummaryByPurchaseTerms(payablesAgingMethod, useDailyAgeing, today, owed, to, from, null),
                    owed.Sum(purchase => purchase.Balance));
            }

            return AgeingLabels(byDateOccurred, useDailyAgeing, bounds, identifyAgeByMonthNumber, today)
                .Select((label, index) => new BusinessInsightsAgedPayableSummary { Description = label, Value = values[index] })
                .ToList();
        }

        /// <summary>
        /// The three boundaries between the four periods, as offsets back from today. Without daily
        /// ageing they are this month and the two before it (today is then the first of the month).
        /// By date the newest period reaches back the first length; by due date it holds what is
        /// not yet due, so the boundaries are today and the first two lengths.
        /// </summary>
        private static int[] AgeingBounds(bool byDateOccurred, bool useDailyAgeing, int? daysInFirstAgePeriod, int? daysInSecondAgePeriod, int? daysInThirdAgePeriod)
        {
            if (!useDailyAgeing)
            {
                return new[] { 0, -1, -2 };
            }

            var lengths = new[] { daysInFirstAgePeriod ?? 30, daysInSecondAgePeriod ?? 60, daysInThirdAgePeriod ?? 90 };
            return byDateOccurred
                ? new[] { -lengths[0], -lengths[1], -lengths[2] }
                : new[] { 0, -lengths[0], -lengths[1] };
        }

        /// <summary>
        /// The four period totals, newest first: the older three from the helper (to, from), the
        /// newest what the total leaves, so that a balance dated or due later than today counts
        /// there too.
        /// </summary>
        private static decimal[] AgePeriods(int[] bounds, Func<int?, int, decimal> periodTotal, decimal total)
        {
            var second = periodTotal(bounds[0], bounds[1]);
            var third = periodTotal(bounds[1], bounds[2]);
            var oldest = periodTotal(null, bounds[2]);
            return new[] { total - second - third - oldest, second, third, oldest };
        }

        /// <summary>
        /// The labels of the four periods: day ranges ("0-30", "31-60", "61-90", "Over 90"; by due
        /// date "Current", "1-30", "31-60", "Over 60"), or without daily ageing the months by name
        /// or by how many months back.
        /// </summary>
        private static IEnumerable<string> AgeingLabels(bool byDateOccurred, bool useDailyAgeing, int[] bounds, PreferencesIdentifyMonthlyAgeingPeriodsBy identifyBy, DateTime today)
        {
            if (!useDailyAgeing)
            {
                if (identifyBy == PreferencesIdentifyMonthlyAgeingPeriodsBy.MonthName)
                {
                    return new[]
                    {
                        today.ToString("MMM", CultureInfo.CurrentCulture),
                        today.AddMonths(-1).ToString("MMM", CultureInfo.CurrentCulture),
                        today.AddMonths(-2).ToString("MMM", CultureInfo.CurrentCulture),
                        "Older"
                    };
                }

                return new[] { "Current", "1 Month", "2 Months", "3+ Months" };
            }

            var first = byDateOccurred ? "0-" + (-bounds[0]) : "Current";
            var start = byDateOccurred ? -bounds[0] : 0;
            return new[]
            {
                first,
                (start + 1) + "-" + (-bounds[1]),
                (-bounds[1] + 1) + "-" + (-bounds[2]),
                "Over " + (-bounds[2])
            };
        }
    }
}
