using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A card that a personalised letter can go to, with the contact of its first address.
    /// </summary>
    public class PersonalisedLettersCardSummary : IPersonalisedLettersCardSummary
    {
        public int Id { get; set; }

        public string CardID { get; set; }

        public string CardName { get; set; }

        public CardType Type { get; set; }

        public bool IsInactive { get; set; }

        public string Salutation { get; set; }

        public string ContactName { get; set; }

        public string Email { get; set; }
    }
}
