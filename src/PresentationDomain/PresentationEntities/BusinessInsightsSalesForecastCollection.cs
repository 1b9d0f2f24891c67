/*
 * Holds the order and invoice series of the sales forecast graph; both are exposed as IEnumerable
 * over an empty List default, so an unset series reads as empty rather than null.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The sales forecast graph.
    /// </summary>
    public class BusinessInsightsSalesForecastCollection : IBusinessInsightsCumulativeSalesForecastCollection
    {
        public IEnumerable<IBusinessInsightsCumulativeSalesForecastSummary> Order { get; set; } = new List<IBusinessInsightsCumulativeSalesForecastSummary>();

        public IEnumerable<IBusinessInsightsCumulativeSalesForecastSummary> Invoice { get; set; } = new List<IBusinessInsightsCumulativeSalesForecastSummary>();
    }
}
