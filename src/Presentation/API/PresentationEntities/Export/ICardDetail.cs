/*
 * Every value is a string, or for the tags a list of strings: the card type, the yes/no flags, one
 * address, three custom list values and notes.
 */
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One card as the export writes it.
    /// </summary>
    public interface ICardDetail
    {
        /// <summary>
        /// The card's string identifier; this record carries no numeric card id.
        /// </summary>
        string CardIdentifier { get; set; }

        string CardType { get; set; }

        string LastName { get; set; }

        string FirstName { get; set; }

        string IsIndividual { get; set; }

        string IsInactive { get; set; }

        string Address1Street { get; set; }

        string Address1City { get; set; }

        string Address1Postcode { get; set; }

        string Address1Email { get; set; }

        string CustomList1 { get; set; }

        string CustomList2 { get; set; }

        string CustomList3 { get; set; }

        string Notes { get; set; }

        List<string> TagsList { get; set; }
    }
}
