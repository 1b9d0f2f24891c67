namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The free banking detail lines of a card.
    /// </summary>
    public interface IBankingDetailsSummary
    {
        string Detail1 { get; }

        string Detail2 { get; }

        string Detail3 { get; }
    }
}
