namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The kind of a card, as stored in Card.CardType.
    /// </summary>
    public enum CardType : short
    {
        Customer = 15,
        Supplier = 16,
        Employee = 17,
        Personal = 18,
        /// <summary>No card type: no filter by type.</summary>
        None = 0,
        /// <summary>Jobs carry custom lists and fields like cards; no Card row has this type.</summary>
        Job = 19
    }
}
