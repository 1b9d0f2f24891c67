namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    using VALNEVIK.Huxley.API.Core;
    using System;

    /// <summary>
    /// Provides extension methods for the <see cref="IAccountingProperties"/>.
    /// </summary>
    public static class AccountingPropertiesExtensions
    {
        /// <summary>
        /// Gets the fiscal year for the specified date.
        /// </summary>
        /// <param name="this">
        /// The source of this method.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <returns>
        /// A value will be returned representing the fiscal year.
        /// </returns>
        public static int GetFiscalYear(this IAccountingProperties @this, DateTime date)
        {
            // Months after LastFiscalMonth belong to the next fiscal year. For example, with
            // LastFiscalMonth 6, 15 Sep 2023 gives fiscal year 2024 and 15 Mar 2023 gives 2023.
            return date.Month > @this.LastFiscalMonth
                ? date.Year + 1
                : date.Year;
        }

        /// <summary>
        /// Gets the fiscal year start.
        /// </summary>
        /// <param name="this">
        /// The source.
        /// </param>
        /// <param name="fy">
        /// The fy.
        /// </param>
        /// <returns>
        /// A value will be returned representing the fiscal year start.
        /// </returns>
        public static DateTime GetFiscalYearStart(this IAccountingProperties @this, int fy)
        {
            // This shifts the current year's start by the difference in years. For example, a
            // start of 1 Jul 2023 with CurrentFiscalYear 2024 and fy 2022 gives 1 Jul 2021.
            return @this.StartOfFinancialYear.AddYears(fy - @this.CurrentFiscalYear);
        }

        /// <summary>
        /// Gets the fiscal year start.
        /// </summary>
        /// <param name="this">
        /// The source.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <returns>
        /// A value will be returned representing the fiscal year start.
        /// </returns>
        public static DateTime GetFiscalYearStart(this IAccountingProperties @this, DateTime date)
        {
            // This relies on StartOfFinancialYear and LastFiscalMonth agreeing on where the year
            // boundary falls.
            return @this.GetFiscalYearStart(@this.GetFiscalYear(date));
        }

        /// <summary>
        /// Gets the start of next fiscal year.
        /// </summary>
        /// <param name="this">The source.</param>
        /// <returns>
        /// An instance of <see cref="DateTime"/> representing the start of next fiscal year.
        /// </returns>
        public static DateTime GetStartOfNextFiscalYear(this IAccountingProperties @this)
        {
            // This is always relative to the current fiscal year, not to any given date.
            return @this.StartOfFinancialYear.AddYears(1);
        }

        /// <summary>
        /// Answer whether the specified date falls on the start of a financial year.
        /// </summary>
        /// <param name="this">
        /// The source.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <returns>
        /// A value will be returned representing the status.
        /// </returns>
        public static bool IsFiscalYearStart(this IAccountingProperties @this, DateTime date)
        {
            // Only the day and month are compared, so a matching date in any year returns true.
            if (date.Day == @this.StartOfFinancialYear.Day)
            {
                return date.Month == @this.StartOfFinancialYear.Month;
            }

            return false;
        }
    }
}
