namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card with its tax details as a report shows it.
    /// </summary>
    public interface IRptCardTaxSummary
    {
    }
}
