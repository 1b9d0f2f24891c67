using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A month of the sales against budget graph.
    /// </summary>
    public class BusinessInsightsSalesVSBudgetSummary : IBusinessInsightsCumulativeSalesVSBudgetSummary
    {
        public DateTime DateOccured { get; set; }

        public decimal Value { get; set; }
    }
}
