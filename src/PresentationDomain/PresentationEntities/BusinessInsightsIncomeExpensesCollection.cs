/*
 * Groups the income, expenses and profit series under the cumulative P&L interface; each list
 * starts empty, so points can be added directly after construction without a null check.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The income, expenses and profit graphs.
    /// </summary>
    public class BusinessInsightsIncomeExpensesCollection : IBusinessInsightsCumulativePLCollection
    {
        public IList<IBusinessInsightsCumulativePLSummary> Income { get; set; } = new List<IBusinessInsightsCumulativePLSummary>();

        public IList<IBusinessInsightsCumulativePLSummary> Expenses { get; set; } = new List<IBusinessInsightsCumulativePLSummary>();

        /// <summary>
        /// Profit is kept as its own list, not derived from Income and Expenses here.
        /// </summary>
        public IList<IBusinessInsightsCumulativePLSummary> Profit { get; set; } = new List<IBusinessInsightsCumulativePLSummary>();
    }
}
