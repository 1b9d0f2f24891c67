using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A month of the sales activity graph.
    /// </summary>
    public class BusinessInsightsSalesActivitiesSummary : IBusinessInsightsCumulativeSalesActivitiesSummary
    {
        public DateTime DateOccured { get; set; }

        public decimal Value { get; set; }
    }
}
