namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// An address of a card as a report shows it.
    /// </summary>
    public interface IRptAddresses
    {

        string Salutation { get; }

        string ContactName { get; }

        string Address { get; }

        string Street { get; }

        string City { get; }

        string State { get; }

        string PostalCode { get; }

        string Country { get; }

        string Phone1 { get; }

        string Phone2 { get; }

        string Phone3 { get; }

        string Fax { get; }

        string Email { get; }

        string WebAddress { get; }
    }
}
