using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A card (customer, supplier, employee or personal) as a pick list shows it.
    /// </summary>
    public class CardLookup : ICardLookup
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public string FirstName { get; set; }

        public CardType CardType { get; set; }

        public bool IsIndividual { get; set; }

        public bool IsActive { get; set; }

        public decimal CurrentBalance { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
