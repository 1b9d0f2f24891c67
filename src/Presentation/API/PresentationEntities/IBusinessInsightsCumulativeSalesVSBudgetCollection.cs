using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The sales against budget graph, a series a kind, a point a month.
    /// </summary>
    public interface IBusinessInsightsCumulativeSalesVSBudgetCollection
    {
        IEnumerable<IBusinessInsightsCumulativeSalesVSBudgetSummary> Budget { get; }

        IEnumerable<IBusinessInsightsCumulativeSalesVSBudgetSummary> Actual { get; }
    }
}
