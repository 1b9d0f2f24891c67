using System;

namespace VALNEVIK.Huxley.DataAccessLayer.Utilities
{
    /// <summary>
    /// Day bounds for date ranges: a range from StartOfDay(from) to before StartOfNextDay(to) takes
    /// in the whole of both days, whatever their time.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>Midnight at the start of the date's day.</summary>
        public static DateTime StartOfDay(this DateTime date)
        {
            return date.Date;
        }

        /// <summary>Midnight at the start of the day after the date.</summary>
        public static DateTime StartOfNextDay(this DateTime date)
        {
            return date.Date.AddDays(1);
        }
    }
}
