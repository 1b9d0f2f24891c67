/*
 * Holds a card's type, identifier, individual flag, two name fields and company name, each set
 * once at construction. Customer builds on it and adds its selling details.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.BusinessLayer.Cards
{
    /// <summary>
    /// A card of the company file.
    /// </summary>
    public class Card : ICard
    {
        /// <summary>
        /// Values are stored as given, with no checks.
        /// </summary>
        public Card(CardType type, string identifier, bool isIndividual, string name, string name2, string companyName)
        {
            Type = type;
            Identifier = identifier;
            IsIndividual = isIndividual;
            Name = name;
            Name2 = name2;
            CompanyName = companyName;
        }

        public CardType Type { get; }

        public string Identifier { get; }

        public bool IsIndividual { get; }

        public string Name { get; }

        public string Name2 { get; }

        public string CompanyName { get; }
    }
}
