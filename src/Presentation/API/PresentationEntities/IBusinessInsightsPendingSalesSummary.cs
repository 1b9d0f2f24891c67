using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An open sale order or quote: what kind it is (the label given), its customer, date and amount.
    /// </summary>
    public interface IBusinessInsightsPendingSalesSummary : IBusinessInsightsGraphableSummary
    {
        int RecordId { get; }

        string CustomerName { get; }

        DateTime DateOccurred { get; }

        string ReferenceNumber { get; }
    }
}
