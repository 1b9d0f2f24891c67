using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card with its five address slots, as the card address list shows it.
    /// </summary>
    public interface IRptCardAddresses
    {
        int Id { get; }

        string CardIdentifier { get; }

        string CardName { get; }

        CardType Type { get; }

        bool IsInactive { get; }

        IRptAddresses Address1 { get; }

        IRptAddresses Address2 { get; }

        IRptAddresses Address3 { get; }

        IRptAddresses Address4 { get; }

        IRptAddresses Address5 { get; }
    }
}
