namespace VALNEVIK.Huxley.Utilities.General
{
    /// <summary>
    /// Helpers over strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>True for null or an empty string.</summary>
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
