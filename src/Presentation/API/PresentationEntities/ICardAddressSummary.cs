namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// One of the addresses of a card.
    /// </summary>
    public interface ICardAddressSummary
    {
        /// <summary>The place of the address on the card (1 to 5).</summary>
        int AddressIndex { get; }

        string Street { get; }

        string City { get; }

        string State { get; }

        string PostalCode { get; }

        string Country { get; }

        string Phone01 { get; }

        string Phone02 { get; }

        string Phone03 { get; }

        string EmailAddress { get; }

        string WebAddress { get; }

        string ContactName { get; }
    }
}
