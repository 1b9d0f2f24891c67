using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An ageing period of what is owed to suppliers, or an owed or overdue total.
    /// </summary>
    public class BusinessInsightsAgedPayableSummary : IBusinessInsightsAgedPayableSummary
    {
        public string Description { get; set; }

        public decimal Value { get; set; }
    }
}
