namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The names of the properties that a business event carries in its event property rows.
    /// </summary>
    public static class EventPropertyKeys
    {
        /// <summary>The screen that created the event (an integer value).</summary>
        public const string CreatedByScreen = "CreatedByScreen";

        /// <summary>Whether the event was entered with tax inclusive amounts (a boolean value).</summary>
        public const string IsTaxInclusiveOnScreen = "IsTaxInclusiveOnScreen";
    }
}
