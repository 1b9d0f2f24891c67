using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    /// <summary>
    /// A card with its five address slots, as the card address list shows it.
    /// </summary>
    [Serializable]
    public class RptCardAddresses : IRptCardAddresses
    {
        public int Id { get; set; }

        public string CardIdentifier { get; set; }

        public string CardName { get; set; }

        public CardType Type { get; set; }

        public bool IsInactive { get; set; }

        public IRptAddresses Address1 { get; set; }

        public IRptAddresses Address2 { get; set; }

        public IRptAddresses Address3 { get; set; }

        public IRptAddresses Address4 { get; set; }

        public IRptAddresses Address5 { get; set; }
    }
}
