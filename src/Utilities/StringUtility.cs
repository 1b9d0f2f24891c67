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

        /// <summary>
        /// The line of the text with the number (1 for the first), without its line break; an empty
        /// string when the text has fewer lines, null for a null text.
        /// </summary>
        public static string GetLineFromMultiLineString(string value, int lineNumber)
        {
            if (value == null)
            {
                return null;
            }

            var lines = value.Split(new[] { "\r\n", "\r", "\n" }, System.StringSplitOptions.None);
            return lineNumber >= 1 && lineNumber <= lines.Length ? lines[lineNumber - 1] : string.Empty;
        }

        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
