using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The addresses of a card; Id is the card.
    /// </summary>
    public class CardAddressLookup : ICardAddressLookup
    {
        public int Id { get; set; }

        public ICardAddressSummary[] Addresses { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
