using System;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Calendar helpers. The payroll and financial years run from 1 July to 30 June and are named
    /// after the year they end in: payroll year 2024 is 1 July 2023 to 30 June 2024.
    /// </summary>
    public static class DateUtility
    {
        /// <summary>Midnight of the first day of the month that holds the date.</summary>
        public static DateTime GetFirstDayOfThisMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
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

        /// <summary>The last day of the date's month, at midnight.</summary>
        public static DateTime GetLastDayOfThisMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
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
    }
}
