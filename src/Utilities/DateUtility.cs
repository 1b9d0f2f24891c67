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

        /// <summary>
        /// The fiscal year of the date, as an index from the current fiscal year (0 the current
        /// year, -1 the year before), and its period within that year (1 for the first month
        /// after lastFiscalMonth; 13 for the closing period when is13 is set).
        /// </summary>
        public static void GetFinancialYearAndPeriod(DateTime date, bool is13, int lastFiscalMonth, int currentFiscalYear, out int financialYear, out int period)
        {
            // A fiscal year is named after the calendar year in which it ends.
            int fiscalYear = date.Month > lastFiscalMonth ? date.Year + 1 : date.Year;
            int firstMonth = lastFiscalMonth % 12 + 1;
            financialYear = fiscalYear - currentFiscalYear;
            period = is13 ? 13 : (date.Month - firstMonth + 12) % 12 + 1;
        }
    }
}
