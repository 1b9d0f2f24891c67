using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A card as the card list shows it, with its balance and the part of it that is past due.
    /// </summary>
    public class CardSummary : ICardSummary
    {
        public int Id { get; set; }

        public Guid? Uid { get; set; }

        public string CardID { get; set; }

        public string CardName { get; set; }

        public CardType Type { get; set; }

        public string CurrencyCode { get; set; }

        public bool IsInactive { get; set; }

        public decimal? CurrentBalance { get; set; }

        public decimal? PastDue { get; set; }
    }
}
