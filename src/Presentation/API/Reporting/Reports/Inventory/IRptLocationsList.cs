namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// A location in the locations list report, with its address and status texts.
    /// </summary>
    public interface IRptLocationsList
    {
        int Id { get; }

        string Identifier { get; }

        string Name { get; }

        bool IsVisible { get; }

        string ActiceStatusText { get; }

        bool CanSell { get; }

        string CanSellStatusText { get; }

        string Notes { get; }

        string Address { get; }

        string City { get; }

        string State { get; }

        string PostalCode { get; }

        string Country { get; }

        string ContactName { get; }

        string ContactPhone { get; }
    }
}
