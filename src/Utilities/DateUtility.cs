using System;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Calendar helpers for the services.
    /// </summary>
    public static class DateUtility
    {
        /// <summary>Today's date (no time part) on the machine that runs the services.</summary>
        public static DateTime TodayForServices()
        {
            return DateTime.Today;
        }

        /// <summary>The first day of the month of the date, at midnight.</summary>
        public static DateTime GetFirstDayOfThisMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>The last day of the month of the date, at midnight.</summary>
        public static DateTime GetLastDayOfThisMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }
    }
}
