namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    using System;

    /// <summary>
    /// DateHelper
    /// </summary>
    public class DateHelper
    {
        /// <summary>
        /// Gets the last year.
        /// </summary>
        /// <param name="thisYear">The this year.</param>
        /// <returns>DateTime</returns>
        public static DateTime GetLastYear(DateTime thisYear)
        {
            var dt = thisYear.AddYears(-1);
            // AddYears clamps 29 Feb to 28 Feb. This also turns a true 28 Feb into 29 Feb when the
            // earlier year is a leap year. For example, 28 Feb 2025 gives 29 Feb 2024.
            if (DateTime.IsLeapYear(dt.Year) && dt.Month == 2 && dt.Day == 28)
            {
                dt = dt.AddDays(1);
            }

            return dt;
        }
    }
}
