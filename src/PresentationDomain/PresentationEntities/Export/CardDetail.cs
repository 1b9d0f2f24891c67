/*
 * Holds one card's identity, first address, custom list values, notes and tags as settable
 * properties for export.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One card as the export writes it.
    /// </summary>
    public class CardDetail : ICardDetail
    {
        public string CardIdentifier { get; set; }

        public string CardType { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        /// <summary>
        /// The individual and inactive flags are strings, not bools.
        /// </summary>
        public string IsIndividual { get; set; }

        public string IsInactive { get; set; }

        /// <summary>
        /// Only one address is carried: street, city, postcode and email.
        /// </summary>
        public string Address1Street { get; set; }

        public string Address1City { get; set; }

        public string Address1Postcode { get; set; }

        public string Address1Email { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// The list is not initialised here, so it stays null until something assigns it.
        /// </summary>
        public List<string> TagsList { get; set; }
    }
}
