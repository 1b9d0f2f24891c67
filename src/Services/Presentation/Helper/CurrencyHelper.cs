namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    /// <summary>
    /// CurrencyHelper class
    /// </summary>
    public static class CurrencyHelper
    {
        /// <summary>
        /// Inverts the amount.
        /// </summary>
        /// <param name="amount">The amount.</param>
        /// <param name="invert">if set to <c>true</c> [invert].</param>
        /// <returns>decimal</returns>
        public static decimal InvertAmount(decimal amount, bool invert)
        {
            // Only negative amounts pass when invert is true, returned as positive. Only zero or
            // positive amounts pass when invert is false. Everything else returns 0, so zero is
            // kept only when invert is false.
            if (invert && amount < 0)
            {
                return System.Math.Abs(amount);
            }

            if (!invert && amount >= 0)
            {
                return amount;
            }

            return 0;
        }
    }
}
