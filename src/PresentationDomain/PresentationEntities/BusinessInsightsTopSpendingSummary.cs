using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An expense account of the top spending graph.
    /// </summary>
    public class BusinessInsightsTopSpendingSummary : IBusinessInsightsTopSpendingSummary
    {
        public int AccountRecordId { get; set; }

        public string Description { get; set; }

        public decimal Value { get; set; }
    }
}
