namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card with its balance and first two addresses, as a map of cards shows it.
    /// </summary>
    public interface IRptGISCard : IRptCardSummary
    {
        IRptAddresses Address1 { get; }

        IRptAddresses Address2 { get; }
    }
}
