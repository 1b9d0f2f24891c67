namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The type of a card (the CardType column).
    /// </summary>
    public enum CardType : short
    {
    }
}
