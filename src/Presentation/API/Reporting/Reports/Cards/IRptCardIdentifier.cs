namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card's identifier code and description.
    /// </summary>
    public interface IRptCardIdentifier
    {
        int Id { get; }

        string Identifier { get; }

        string Description { get; }

        int CardId { get; }
    }
}
