/*
 * Holds one transaction of a card as a plain serializable row for the report. It has no logic:
 * each property is set by whatever builds the report.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    /// <summary>
    /// One transaction of a card, as the card transactions report lists it.
    /// </summary>
    [Serializable]
    public class RptCardTransactions : IRptCardTransactions
    {
        public int Id { get; set; }

        /// <summary>
        /// The card's own id, apart from the row's Id.
        /// </summary>
        public int CardId { get; set; }

        public string CardIdentifier { get; set; }

        public string CardName { get; set; }

        public CardType Type { get; set; }

        /// <summary>
        /// Nullable, so a row can come without a date.
        /// </summary>
        public DateTime? Date { get; set; }

        public int SourceJournalType { get; set; }

        public string EventIdentifier { get; set; }

        public string Memo { get; set; }

        public decimal Amount { get; set; }
    }
}
