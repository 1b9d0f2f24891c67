/*
 * Pairs the actual and budget lists of top spending summaries; unlike the sales collections these
 * are IList, so points can be appended to the empty defaults directly.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The top spending graph.
    /// </summary>
    public class BusinessInsightsTopSpendingCollection : IBusinessInsightsTopSpendingCollection
    {
        public IList<IBusinessInsightsTopSpendingSummary> Actual { get; set; } = new List<IBusinessInsightsTopSpendingSummary>();

        public IList<IBusinessInsightsTopSpendingSummary> Budget { get; set; } = new List<IBusinessInsightsTopSpendingSummary>();
    }
}
