/*
 * Holds the budget and actual series of the sales against budget graph; each defaults to an empty
 * List behind IEnumerable, so enumerating an unset series yields nothing instead of throwing.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The sales against budget graph.
    /// </summary>
    public class BusinessInsightsSalesVSBudgetCollection : IBusinessInsightsCumulativeSalesVSBudgetCollection
    {
        public IEnumerable<IBusinessInsightsCumulativeSalesVSBudgetSummary> Budget { get; set; } = new List<IBusinessInsightsCumulativeSalesVSBudgetSummary>();

        public IEnumerable<IBusinessInsightsCumulativeSalesVSBudgetSummary> Actual { get; set; } = new List<IBusinessInsightsCumulativeSalesVSBudgetSummary>();
    }
}
