/*
 * Holds one card address as settable strings, including three phone slots, fax, email, web
 * address, salutation and contact name; unlike the address summary it has no address index.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// One address of a card.
    /// </summary>
    public class CardAddress : ICardAddress
    {
        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string Phone01 { get; set; }

        public string Phone02 { get; set; }

        public string Phone03 { get; set; }

        /// <summary>
        /// Fax and Salutation appear only here, not in the address summary.
        /// </summary>
        public string Fax { get; set; }

        public string Email { get; set; }

        public string WebAddress { get; set; }

        public string Salutation { get; set; }

        public string ContactName { get; set; }
    }
}
