/*
 * Groups four sales activity series: quotes, orders, invoices and credit notes. Each property is
 * typed as IEnumerable but defaults to an empty List, so reading an unset series yields an empty
 * sequence, while adding points means assigning a new sequence, since IEnumerable offers no Add.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The sales activity graph.
    /// </summary>
    public class BusinessInsightsSalesActivitiesCollection : IBusinessInsightsCumulativeSalesActivitiesCollection
    {
        public IEnumerable<IBusinessInsightsCumulativeSalesActivitiesSummary> Quote { get; set; } = new List<IBusinessInsightsCumulativeSalesActivitiesSummary>();

        public IEnumerable<IBusinessInsightsCumulativeSalesActivitiesSummary> Order { get; set; } = new List<IBusinessInsightsCumulativeSalesActivitiesSummary>();

        public IEnumerable<IBusinessInsightsCumulativeSalesActivitiesSummary> Invoice { get; set; } = new List<IBusinessInsightsCumulativeSalesActivitiesSummary>();

        public IEnumerable<IBusinessInsightsCumulativeSalesActivitiesSummary> CreditNote { get; set; } = new List<IBusinessInsightsCumulativeSalesActivitiesSummary>();
    }
}
