using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports
{
    /// <summary>
    /// A card's summary with its payment history, as the card history report shows it.
    /// </summary>
    public interface IRptCardHistory : ILookupKey
    {
        CardHistory History { get; }

        CardSummary Summary { get; }
    }
}
