/*
 * Lists one of a card's addresses, with AddressIndex saying which address it is and the contact
 * details held as settable strings.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// One of the addresses of a card.
    /// </summary>
    public class CardAddressSummary : ICardAddressSummary
    {
        public int AddressIndex { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string Phone01 { get; set; }

        public string Phone02 { get; set; }

        public string Phone03 { get; set; }

        /// <summary>
        /// Named EmailAddress here but Email in CardAddress, so mapping between the two classes
        /// must pair these properties explicitly.
        /// </summary>
        public string EmailAddress { get; set; }

        public string WebAddress { get; set; }

        public string ContactName { get; set; }
    }
}
