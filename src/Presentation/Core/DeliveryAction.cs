namespace VALNEVIK.Huxley.Presentation.Core
{
    /// <summary>
    /// Values of the DeliveryAction column of purchases and orders: what was done with the
    /// document after it was recorded.
    /// </summary>
    public static class DeliveryAction
    {
        /// <summary>Nothing was done with it (not printed, not sent).</summary>
        public const int None = 0;
    }
}
