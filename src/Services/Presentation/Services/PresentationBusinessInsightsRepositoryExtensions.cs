using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Each quarter helper yields one entry per month, oldest first. A month with several source
    /// items yields several entries, so the result can be longer than four.
    /// </summary>
    internal static class PresentationBusinessInsightsRepositoryExtensions
    {
        //Returns a Quarterly list of numbers with 0 values for months data doesn't exist.
        internal static IEnumerable<BusinessInsightsSalesVSBudgetSummary> ValidateSalesVSBudgetQuarterlyData(
            this IEnumerable<BusinessInsightsSalesVSBudgetSummary> source, DateTime fromDate)
        {
            // get this month, last 3 months
            return from x in Enumerable.Range(-3, 4)
                    let m = fromDate.AddMonths(x).GetFirstDayOfThisMonth()
                   join value in source on m equals value.DateOccured.GetFirstDayOfThisMonth() into g1
                   from y in g1.DefaultIfEmpty()
                   select y ?? new BusinessInsightsSalesVSBudgetSummary { DateOccured = m, Value = 0 };
        }

        //Returns a Quarterly list of numbers with 0 values for months data isn't exist.
        internal static IEnumerable<BusinessInsightsSalesForecastSummary> ValidateForecastSalesQuarterlyData(
            this IEnumerable<BusinessInsightsSalesForecastSummary> list, DateTime today)
        {
            // get this month, next 3 months
            return from x in Enumerable.Range(0, 4)
                   let month = today.AddMonths(x).GetFirstDayOfThisMonth()
                   join item in list on month equals item.DateOccured.GetFirstDayOfThisMonth() into g1
                   from i in g1.DefaultIfEmpty()
                   select i ?? new BusinessInsightsSalesForecastSummary
                   {
                       DateOccured = month
                   };
        }

        //Returns a Quarterly list of numbers with 0 values for months data doesn't exist.
        internal static IEnumerable<BusinessInsightsSalesActivitiesSummary> ValidateQuarterlyData(
            this IEnumerable<BusinessInsightsSalesActivitiesSummary> list, DateTime today)
        {
            // Covers the three months before the month of today and that month itself; a missing
            // month gets an empty entry dated its first day.
            return from x in Enumerable.Range(-3, 4)
                   let month = today.AddMonths(x).GetFirstDayOfThisMonth()
                   join item in list on month equals item.DateOccured.GetFirstDayOfThisMonth() into g1
                   from i in g1.DefaultIfEmpty()
                   select i ?? new BusinessInsightsSalesActivitiesSummary
                   {
                       DateOccured = month
                   };
        }

        /// <summary>
        /// Gets values as percent from collection
        /// </summary>
        /// <param name="collection">The collection</param>
        internal static void ConvertToPercent(this BusinessInsightsSalesActivitiesCollection collection)
        {
            // The arrays hold the collection's own summary objects, so the divisions below change
            // the collection in place.
            var q = collection.Quote.Cast<BusinessInsightsSalesActivitiesSummary>().ToArray();
            var o = collection.Order.Cast<BusinessInsightsSalesActivitiesSummary>().ToArray();
            var i = collection.Invoice.Cast<BusinessInsightsSalesActivitiesSummary>().ToArray();
            var c = collection.CreditNote.Cast<BusinessInsightsSalesActivitiesSummary>().ToArray();

            // Each of the four lists needs at least four entries, or indexing throws.
            for (int n = 0; n < 4; n++)
            {
                // Each month's total adds that month's quote, order, invoice and credit note.
                // Example: 2 + 3 + 4 + 1 = 10, so a quote of 2 becomes
                // 0.2.
                var sum = q[n].Value + o[n].Value + i[n].Value + c[n].Value;
                // A zero total would divide by zero; dividing by 1 leaves that month's values
                // unchanged.
                if (sum == 0) { sum = 1; }

                q[n].Value /= sum;
                o[n].Value /= sum;
                i[n].Value /= sum;
                c[n].Value /= sum;
            }
        }

        internal static IList<T> AndFillUpWith<T>(this IList<T> list, int count, Func<int, T> factory)
            where T : IBusinessInsightsGraphableSummary
        {
            // A list already at or above count is returned unchanged.
            if (list.Count < count)
            {
                // The factory receives 1 to the number missing. Example: count 6 and 4 items calls
                // factory(1) and factory(2).
                list.AddRange(Enumerable.Range(1, count - list.Count).Select(i => factory(i)));
            }
            return list;
        }
    }
}
