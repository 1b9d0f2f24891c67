using System.Collections;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Helpers for strings.
    /// </summary>
    public static class StringUtility
    {
        /// <summary>
        /// The values, each written with the format, joined by the separator: (1, 2, 3) gives
        /// "1,2,3".
        /// </summary>
        public static string ConvertToString(this IEnumerable values, string separator = ",", string format = "{0}")
        {
            return string.Join(separator, values.Cast<object>().Select(v => string.Format(format, v)));
        }

        /// <summary>True for a text of digits only, such as an invoice number "00123".</summary>
        public static bool IsDigit(this string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(char.IsDigit);
        }

        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
