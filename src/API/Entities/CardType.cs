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
        Personal = 18
    }
}
