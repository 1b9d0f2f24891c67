using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A card as the card list shows it, with its balance.
    /// </summary>
    public interface ICardSummary
    {
        int Id { get; }

        Guid? Uid { get; }

        string CardID { get; }

        string CardName { get; }

        CardType Type { get; }

        string CurrencyCode { get; }

        bool IsInactive { get; }

        decimal? CurrentBalance { get; }

        decimal? PastDue { get; }
    }
}
