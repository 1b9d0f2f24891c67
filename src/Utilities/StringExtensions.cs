namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Helpers for strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>The value, or the default when it is null, empty or white space.</summary>
        public static string DefaultWhenBlank(this string value, string defaultValue)
        {
            return string.IsNullOrWhiteSpace(value) ? defaultValue : value;
        }

        /// <summary>True when the value is null, empty or white space.</summary>
        public static bool IsBlank(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
