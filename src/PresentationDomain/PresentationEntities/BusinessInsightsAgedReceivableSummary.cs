using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An ageing period of what customers owe, or an owing or overdue total.
    /// </summary>
    public class BusinessInsightsAgedReceivableSummary : IBusinessInsightsAgedReceivableSummary
    {
        public string Description { get; set; }

        public decimal Value { get; set; }
    }
}
