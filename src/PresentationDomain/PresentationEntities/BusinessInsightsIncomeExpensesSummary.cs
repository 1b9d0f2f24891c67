using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A month of the income, expenses or profit graph, labelled by its month ("MMM yy").
    /// </summary>
    public class BusinessInsightsIncomeExpensesSummary : IBusinessInsightsCumulativePLSummary
    {
        public DateTime DateOccured { get; set; }

        public string Description => DateOccured.ToString("MMM yy");

        public decimal Value { get; set; }
    }
}
