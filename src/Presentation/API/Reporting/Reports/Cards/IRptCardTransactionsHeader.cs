using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// The card heading of a card's transactions in a report.
    /// </summary>
    public interface IRptCardTransactionsHeader
    {
        string Identifier { get; }

        int Ctype { get; }

        string Name { get; }

        string Name2 { get; }

        string CardIdentifier { get; }

        string CompanyName { get; }

        string CardName { get; }

        CardType Type { get; }

        int Id { get; }
    }
}
