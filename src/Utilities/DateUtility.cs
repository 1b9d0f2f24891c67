using System;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Calendar helpers.
    /// </summary>
    public static class DateUtility
    {
        /// <summary>Midnight of the first day of the month that holds the date.</summary>
        public static DateTime GetFirstDayOfThisMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>The last tick of the day that holds the date.</summary>
        public static DateTime GetEndOfDay(this DateTime date)
        {
            return date.Date.AddDays(1).AddTicks(-1);
        }
    }
}
