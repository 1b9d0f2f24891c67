namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// An address of a card, with the whole address as one block of text and its parts.
    /// </summary>
    public interface IRptAddresses
    {
        string ContactName { get; }

        /// <summary>The address as it prints, in one block.</summary>
        string Address { get; }

        string Phone1 { get; }

        string Email { get; }

        string Street { get; }

        string City { get; }

        string State { get; }

        string PostalCode { get; }

        string Country { get; }
    }
}
