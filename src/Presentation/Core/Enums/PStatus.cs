namespace VALNEVIK.Huxley.Presentation.Core.Enums
{
    /// <summary>
    /// Values of the Status column of orders and quotes.
    /// </summary>
    public static class PStatus
    {
        /// <summary>An order or quote that is still open.</summary>
        public const int Open = 0;
    }
}
