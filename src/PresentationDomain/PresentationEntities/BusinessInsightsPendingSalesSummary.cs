using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An open sale order or quote.
    /// </summary>
    public class BusinessInsightsPendingSalesSummary : IBusinessInsightsPendingSalesSummary
    {
        public int RecordId { get; set; }

        /// <summary>The order or quote label given by the caller.</summary>
        public string Description { get; set; }

        public string CustomerName { get; set; }

        public DateTime DateOccurred { get; set; }

        public string ReferenceNumber { get; set; }

        public decimal Value { get; set; }
    }
}
