using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A month of the sales forecast graph.
    /// </summary>
    public class BusinessInsightsSalesForecastSummary : IBusinessInsightsCumulativeSalesForecastSummary
    {
        public DateTime DateOccured { get; set; }

        public decimal Value { get; set; }
    }
}
