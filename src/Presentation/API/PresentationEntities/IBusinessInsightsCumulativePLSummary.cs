using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A month of the income, expenses or profit graph.
    /// </summary>
    public interface IBusinessInsightsCumulativePLSummary : IBusinessInsightsGraphableSummary
    {
        DateTime DateOccured { get; }
    }
}
