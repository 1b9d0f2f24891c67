using System;

namespace VALNEVIK.Huxley.DataAccessLayer.Utilities
{
    /// <summary>
    /// Day bounds for date range queries.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>Midnight at the start of the date's day.</summary>
        public static DateTime StartOfDay(this DateTime date)
        {
            return date.Date;
        }

        /// <summary>Midnight at the start of the next day: the exclusive end of the date's day.</summary>
        public static DateTime StartOfNextDay(this DateTime date)
        {
            return date.Date.AddDays(1);
        }
    }
}
