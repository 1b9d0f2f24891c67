using System;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Arithmetic helpers for decimals.
    /// </summary>
    public static class DecimalExtensions
    {
        /// <summary>The absolute value.</summary>
        public static decimal Abs(this decimal value)
        {
            return Math.Abs(value);
        }

        /// <summary>The value rounded as money is rounded: to cents, halves away from zero.</summary>
        public static decimal Round(this decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>The value rounded to the decimals, halves away from zero; null stays null.</summary>
        public static decimal? RoundAwayFromZero(this decimal? value, int decimals)
        {
            return value.HasValue ? Math.Round(value.Value, decimals, MidpointRounding.AwayFromZero) : (decimal?)null;
        }
    }
}
