namespace VALNEVIK.Huxley.Utilities.General
{
    /// <summary>
    /// Checks on strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>True for null and for the empty string.</summary>
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
