using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The sales activity graph, a series a kind, a point a month.
    /// </summary>
    public interface IBusinessInsightsCumulativeSalesActivitiesCollection
    {
        IEnumerable<IBusinessInsightsCumulativeSalesActivitiesSummary> Quote { get; }

        IEnumerable<IBusinessInsightsCumulativeSalesActivitiesSummary> Order { get; }

        IEnumerable<IBusinessInsightsCumulativeSalesActivitiesSummary> Invoice { get; }

        IEnumerable<IBusinessInsightsCumulativeSalesActivitiesSummary> CreditNote { get; }
    }
}
