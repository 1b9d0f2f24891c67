using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card in a report with its currency.
    /// </summary>
    public interface IRptCardDetail : IRptGISCard
    {
        IRptCurrency Currency { get; }
    }
}
