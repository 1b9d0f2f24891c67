using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// One transaction of a card, as the card transactions report lists it.
    /// </summary>
    public interface IRptCardTransactions
    {
        int Id { get; }

        int CardId { get; }

        string CardIdentifier { get; }

        string CardName { get; }

        CardType Type { get; }

        DateTime? Date { get; }

        int SourceJournalType { get; }

        string EventIdentifier { get; }

        string Memo { get; }

        decimal Amount { get; }
    }
}
