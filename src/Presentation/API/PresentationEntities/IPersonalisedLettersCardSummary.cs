using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A card that a personalised letter can go to, with the contact of its first address.
    /// </summary>
    public interface IPersonalisedLettersCardSummary
    {
        int Id { get; }

        string CardID { get; }

        string CardName { get; }

        CardType Type { get; }

        bool IsInactive { get; }

        string Salutation { get; }

        string ContactName { get; }

        string Email { get; }
    }
}
