namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card as a report shows it.
    /// </summary>
    public interface IRptCardSummary
    {
        string CardName { get; }
    }
}
