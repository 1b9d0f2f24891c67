using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// The sales of a salesperson in a date range.
    /// </summary>
    public interface IRptSalesPersonAnalyseSales
    {
        IRptCardSummary Card { get; }
    }
}
