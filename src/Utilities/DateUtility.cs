using System;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Calendar and financial year helpers. A financial year is named by the calendar year in
    /// which it ends, the one of its last month.
    /// </summary>
    public static class DateUtility
    {
        public static DateTime GetFirstDayOfThisMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public static DateTime GetLastDayOfThisMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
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

        public static bool IsLastDayInMonth(this DateTime date)
        {
            return date.Day == DateTime.DaysInMonth(date.Year, date.Month);
        }

        /// <summary>The last moment of the day: 23:59:59.997, the last time SQL date-times hold.</summary>
        public static DateTime GetEndOfDay(this DateTime date)
        {
            return date.Date.AddDays(1).AddMilliseconds(-3);
        }

        /// <summary>The last moment of the day of a date that may be missing; null stays null.</summary>
        public static DateTime? GetEndOfDay(this DateTime? date)
        {
            return date.HasValue ? GetEndOfDay(date.Value) : (DateTime?)null;
        }

        /// <summary>The end of the last day of the financial year that ends in the given year.</summary>
        public static DateTime GetEndOfFinancialYearSecond(int financialYear, int lastFiscalMonth)
        {
            return GetEndOfDay(GetLastDayOfThisMonth(new DateTime(financialYear, lastFiscalMonth, 1)));
        }

        /// <summary>
        /// The financial year of a date and its period in that year (1 for the month after the
        /// last fiscal month); a 13th-period date is period 13 of its year.
        /// </summary>
        public static void GetFinancialYearAndPeriod(DateTime date, bool is13Period, int lastFiscalMonth,
            int currentFiscalYear, out int financialYear, out int period)
        {
            financialYear = date.Month > lastFiscalMonth ? date.Year + 1 : date.Year;
            period = is13Period ? 13 : (date.Month - lastFiscalMonth + 11) % 12 + 1;
        }

        /// <summary>The date and time on the machine that runs the services.</summary>
        public static DateTime NowForServices()
        {
            return DateTime.Now;
        }

        /// <summary>Today's date (no time part) on the machine that runs the services.</summary>
        public static DateTime TodayForServices()
        {
            return DateTime.Today;
        }

        /// <summary>The payroll year that the date falls in.</summary>
        public static int GetPayrollYear(DateTime date)
        {
            return date.Month >= 7 ? date.Year + 1 : date.Year;
        }

        /// <summary>1 July of the year before the payroll year.</summary>
        public static DateTime PayrollYearStartDate(int payrollYear)
        {
            return new DateTime(payrollYear - 1, 7, 1);
        }

        /// <summary>30 June of the payroll year.</summary>
        public static DateTime PayrollYearEndDate(int payrollYear)
        {
            return new DateTime(payrollYear, 6, 30);
        }

        public static DateTime GetStartOfFinancialYear(int financialYear)
        {
            return PayrollYearStartDate(financialYear);
        }

        public static DateTime GetEndOfFinancialYearDay(int financialYear)
        {
            return PayrollYearEndDate(financialYear);
        }

        /// <summary>
        /// The day on or before the date that falls on firstDayOfWeek, at midnight: with Monday
        /// first, Thursday 6 June gives Monday 3 June.
        /// </summary>
        public static DateTime GetStartOfWeek(DateTime date, DayOfWeek firstDayOfWeek)
        {
            int offset = ((int)date.DayOfWeek - (int)firstDayOfWeek + 7) % 7;
            return date.Date.AddDays(-offset);
        }

        /// <summary>The last day of a fiscal year, which is named by the calendar year it ends in.</summary>
        public static DateTime GetEndOfFinancialYearDay(int financialYear, int lastFiscalMonth)
        {
            return new DateTime(financialYear, lastFiscalMonth, DateTime.DaysInMonth(financialYear, lastFiscalMonth));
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
