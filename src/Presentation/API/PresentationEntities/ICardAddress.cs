/*
 * Describes one card address, read-only: street, city, state, postal code and country, three phone
 * lines, fax, email, web address, salutation and contact name.
 */
namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// One address of a card.
    /// </summary>
    public interface ICardAddress
    {
        string Street { get; }

        string City { get; }

        string State { get; }

        string PostalCode { get; }

        string Country { get; }

        /// <summary>
        /// Phone slots are numbered, not typed.
        /// </summary>
        string Phone01 { get; }

        string Phone02 { get; }

        string Phone03 { get; }

        string Fax { get; }

        string Email { get; }

        string WebAddress { get; }

        string Salutation { get; }

        string ContactName { get; }
    }
}
