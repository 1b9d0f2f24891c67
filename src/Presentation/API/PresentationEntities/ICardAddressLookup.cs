namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The addresses of a card; Id is the card.
    /// </summary>
    public interface ICardAddressLookup : ILookupKey
    {
        /// <summary>The addresses that are not empty, by address index.</summary>
        ICardAddressSummary[] Addresses { get; }

        byte[] ChangeCtr { get; }
    }
}
