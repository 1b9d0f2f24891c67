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
        public static DateTime GetFirstDayOfThisMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>The last day of the month of the date, at midnight.</summary>
        public static DateTime GetLastDayOfThisMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        }

        /// <summary>
        /// The fiscal year of the date, named by the calendar year it ends in, and its period
        /// within that year (1 for the first month after lastFiscalMonth; 13 for the closing
        /// period when is13 is set).
        /// </summary>
        public static void GetFinancialYearAndPeriod(DateTime date, bool is13, int lastFiscalMonth, int currentFiscalYear, out int financialYear, out int period)
        {
            financialYear = date.Month > lastFiscalMonth ? date.Year + 1 : date.Year;
            period = is13 ? 13 : (date.Month - lastFiscalMonth + 11) % 12 + 1;
        }

        /// <summary>The last moment of the day of the date.</summary>
        public static DateTime GetEndOfDay(this DateTime date)
        {
            return date.Date.AddDays(1).AddTicks(-1);
        }

        /// <summary>The last day of the month of the date; its last moment with endOfDay.</summary>
        public static DateTime GetMonthEnd(this DateTime date, bool endOfDay = false)
        {
            var lastDay = GetLastDayOfThisMonth(date);
            return endOfDay ? GetEndOfDay(lastDay) : lastDay;
        }

        public static bool IsFirstDayInMonth(DateTime date)
        {
            return date.Day == 1;
        }

        public static bool IsLastDayInMonth(DateTime date)
        {
            return date.Day == DateTime.DaysInMonth(date.Year, date.Month);
        }

        /// <summary>The last day of a fiscal year, which is named by the calendar year it ends in.</summary>
        public static DateTime GetEndOfFinancialYearDay(int financialYear, int lastFiscalMonth)
        {
            return new DateTime(financialYear, lastFiscalMonth, DateTime.DaysInMonth(financialYear, lastFiscalMonth));
        }

        /// <summary>The last moment of a fiscal year.</summary>
        public static DateTime GetEndOfFinancialYearSecond(int financialYear, int lastFiscalMonth)
        {
            return GetEndOfDay(GetEndOfFinancialYearDay(financialYear, lastFiscalMonth));
        }

        /// <summary>The date, or the Monday after it when it falls on a weekend.</summary>
        public static DateTime GetNextWorkingDay(this DateTime date)
        {
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Saturday:
                    return date.AddDays(2);
                case DayOfWeek.Sunday:
                    return date.AddDays(1);
                default:
                    return date;
            }
        }

        /// <summary>The day of the date as ISO 8601 writes it: yyyy-MM-dd.</summary>
        public static string ToIsoDateString(this DateTime date)
        {
            return date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
