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
    }
}
