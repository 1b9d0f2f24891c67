/*
 * Pairs the actual and budget series of profitability summaries; both lists start empty rather
 * than null, so callers can add to them straight after construction.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The current month's profitability, actual and budget.
    /// </summary>
    public class BusinessInsightsCurrentMonthProfitabilityCollection : IBusinessInsightsCurrentMonthProfitabilityCollection
    {
        public IList<IBusinessInsightsCurrentMonthProfitabilitySummary> Actual { get; set; } = new List<IBusinessInsightsCurrentMonthProfitabilitySummary>();

        /// <summary>
        /// Assigning null replaces the empty default.
        /// </summary>
        public IList<IBusinessInsightsCurrentMonthProfitabilitySummary> Budget { get; set; } = new List<IBusinessInsightsCurrentMonthProfitabilitySummary>();
    }
}
