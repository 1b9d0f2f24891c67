/*
 * Builds a twelve-month series of sales totals ending with the month of fromDate. Sales in the
 * window are grouped by calendar month in the query, then joined onto twelve month starts so that
 * months without sales still appear. If convertDate's month is on or after the series' first
 * month, every month up to convertDate's month is replaced by one leading running total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services;

public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
{
    internal IEnumerable<IBusinessInsightsCumulativeSalesActivitiesCollection> GetMonthlySales(
        DateTime convertDate, DateTime fromDate)
    {
        using var dataContext = CreateEFDataContext();

        // The bounds fall on the first day of a month. For a fromDate of 15 June, the window runs from
        // 1 July a year earlier up to, but not including, 1 July.
        var windowEnd = DateUtility.GetFirstDayOfThisMonth(fromDate).AddMonths(1);
        var windowStart = windowEnd.AddMonths(-12);
        var customerInvoices = dataContext.GetTable<PBusinessEvent>()
            .OfType<PSaleEvent>()
            .Where(sale => sale.DateOccurred < windowEnd &&
                sale.DateOccurred >= windowStart);

        // Each group is dated by its earliest sale rather than the first of the month, which the
        // year-and-month join below tolerates.
        var cumulative = customerInvoices
            .GroupBy(sale => new { sale.DateOccurred.Year, sale.DateOccurred.Month },
                sale => new { sale.CachedAmount, sale.DateOccurred })
            .Select(grouped => new BusinessInsightsSalesActivitiesSummary
            {
                DateOccured = grouped.Min(g => g.DateOccurred),
                Value = grouped.Sum(s => s.CachedAmount),
            });

        // Offsets -11 through 0 give the same twelve months as the window, oldest first.
        var monthsOfYear = Enumerable.Range(-11, 12)
            .Select(i => DateUtility.GetFirstDayOfThisMonth(fromDate.AddMonths(i)));

        // Totals are already one per month, so each month matches at most one, and DefaultIfEmpty
        // keeps empty months; the list always has twelve entries in month order.
        var salesList = monthsOfYear
            .GroupJoin(cumulative, m => m.Year * 100 + m.Month, sale => sale.DateOccured.Year * 100 + sale.DateOccured.Month,
                (m, g1) => new { m, g1 }).SelectMany(a => a.g1.DefaultIfEmpty(), (a, sale) =>
                {
                    if (sale is null)
                    {
                        // An empty month gets its month start as the date and Value left at its
                        // default.
                        sale = new BusinessInsightsSalesActivitiesSummary { DateOccured = a.m };
                    }

                    return sale;
                }).ToList();

        // With fromDate in June and convertDate in the September after the series starts, the
        // series begins in July, so this branch runs.
        if (DateUtility.GetFirstDayOfThisMonth(salesList[0].DateOccured) <=
            DateUtility.GetFirstDayOfThisMonth(convertDate))
        {
            // There is no lower bound, so this sums every sale before the month after convertDate.
            var thisMonthInvoices = dataContext.GetTable<PBusinessEvent>()
                .OfType<PSaleEvent>().Where(sale => sale.DateOccurred <
                    new DateTime(convertDate.Year, convertDate.Month, 1).AddMonths(1));

            // In the example, July to September are dropped and October onward remain.
            salesList = salesList.Where(s => s.DateOccured >=
                DateUtility.GetFirstDayOfThisMonth(convertDate).AddMonths(1)).ToList();

            var today = new BusinessInsightsSalesActivitiesSummary
            {
                DateOccured = DateUtility.GetFirstDayOfThisMonth(convertDate),
                Value = thisMonthInvoices.Sum(s => s.CachedAmount),
            };
            // The running total goes first, so the example returns ten entries.
            salesList.Insert(0, today);
        }

        return new List<IBusinessInsightsCumulativeSalesActivitiesCollection>
        {
            new BusinessInsightsSalesActivitiesCollection
            {
                Invoice = salesList,
            },
        };
    }
}
