/*
 * Places an aged item's balance and foreign balance into one of four age buckets. Three cutoff
 * dates are built from asOfDate and the company preferences, either as day counts back or as
 * calendar months. The item's due date is compared with them when invoice terms are used, and its
 * occurrence date otherwise. Only the pair for the matching bucket is written, and the other three
 * pairs are left as they were.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.Utilities;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    /// <summary>
    /// Ageing helper
    /// </summary>
    internal class AgeingHelper
    {
        /// <summary>
        /// Sets the item period.
        /// </summary>
        /// <param name="useInvoiceTerms">if set to <c>true</c> [use invoice terms].</param>
        /// <param name="item">The item.</param>
        /// <param name="asOfDate">As of date.</param>
        /// <param name="preferences">The preferences.</param>
        internal static void SetItemPeriod(bool useInvoiceTerms, IAgedItem item, DateTime asOfDate, IIntCompanyPreferences preferences)
        {
            DateTime period1;
            DateTime period2;
            DateTime period3;

            // Without invoice terms, each of the three preference day counts moves one cutoff back
            // from asOfDate.
            if (!useInvoiceTerms)
            {
                period1 = asOfDate.AddDays(-preferences.DaysInFirstAgePeriod).Date;
                period2 = asOfDate.AddDays(-preferences.DaysInSecondAgePeriod).Date;
                period3 = asOfDate.AddDays(-preferences.DaysInThirdAgePeriod).Date;
            }
            else
            {
                // With invoice terms, the first cutoff is asOfDate itself, so items not yet due
                // land in Period1. The first and second day counts then bound the second and third
                // buckets, and the third count is not used.
                period1 = asOfDate.Date;
                period2 = asOfDate.AddDays(-preferences.DaysInFirstAgePeriod).Date;
                period3 = asOfDate.AddDays(-preferences.DaysInSecondAgePeriod).Date;
            }

            // Without daily aging, month-start cutoffs replace both sets above. For example,
            // asOfDate 15 Mar gives 1 Mar, 1 Feb and 1 Jan, and an item dated 20 Feb goes to
            // Period2.
            if (!preferences.UseDailyAging)
            {
                period1 = DateUtility.GetFirstDayOfThisMonth(asOfDate);
                period2 = period1.AddMonths(-1);
                period3 = period1.AddMonths(-2);
            }

            if (useInvoiceTerms)
            {
                // Buckets are half-open: on or after period1, then period2 up to period1, then
                // period3 up to period2, then anything older. Cutoffs fall at midnight, so an item
                // dated any time on a cutoff day goes to the newer bucket.
                if (item.DueDate >= period1)
                {
                    item.Period1 = item.BalanceDue;
                    item.Period1Foreign = item.BalanceDueForeign;
                }
                else if (item.DueDate >= period2 && item.DueDate < period1)
                {
                    item.Period2 = item.BalanceDue;
                    item.Period2Foreign = item.BalanceDueForeign;
                }
                else if (item.DueDate >= period3 && item.DueDate < period2)
                {
                    item.Period3 = item.BalanceDue;
                    item.Period3Foreign = item.BalanceDueForeign;
                }
                else if (item.DueDate < period3)
                {
                    item.Period4 = item.BalanceDue;
                    item.Period4Foreign = item.BalanceDueForeign;
                }
            }
            else
            {
                // Same bucket rules as above, applied to the date the item occurred.
                if (item.DateOccurred >= period1)
                {
                    item.Period1 = item.BalanceDue;
                    item.Period1Foreign = item.BalanceDueForeign;
                }
                else if (item.DateOccurred >= period2 && item.DateOccurred < period1)
                {
                    item.Period2 = item.BalanceDue;
                    item.Period2Foreign = item.BalanceDueForeign;
                }
                else if (item.DateOccurred >= period3 && item.DateOccurred < period2)
                {
                    item.Period3 = item.BalanceDue;
                    item.Period3Foreign = item.BalanceDueForeign;
                }
                else if (item.DateOccurred < period3)
                {
                    item.Period4 = item.BalanceDue;
                    item.Period4Foreign = item.BalanceDueForeign;
                }
            }
        }
    }
}
