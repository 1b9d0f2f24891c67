using System;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Rounding as money is rounded: halves away from zero.
    /// </summary>
    public static class RoundingUtility
    {
        public static decimal Round(decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
