using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The sales forecast graph, a series a kind, a point a month.
    /// </summary>
    public interface IBusinessInsightsCumulativeSalesForecastCollection
    {
        IEnumerable<IBusinessInsightsCumulativeSalesForecastSummary> Order { get; }

        IEnumerable<IBusinessInsightsCumulativeSalesForecastSummary> Invoice { get; }
    }
}
