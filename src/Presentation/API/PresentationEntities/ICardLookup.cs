using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A card (customer, supplier, employee or personal) as a pick list shows it.
    /// </summary>
    public interface ICardLookup : ILookupKey
    {
        /// <summary>The card identifier as the user sees it.</summary>
        string Identifier { get; }

        /// <summary>The company name, or the last name of an individual.</summary>
        string Name { get; }

        /// <summary>The first name of an individual.</summary>
        string FirstName { get; }

        CardType CardType { get; }

        bool IsIndividual { get; }

        bool IsActive { get; }

        decimal CurrentBalance { get; }

        int? ForeignCurrencyId { get; }

        byte[] ChangeCtr { get; }
    }
}
