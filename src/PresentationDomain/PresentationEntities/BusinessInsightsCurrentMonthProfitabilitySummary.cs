using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// Income, expenses or profit of the current month.
    /// </summary>
    public class BusinessInsightsCurrentMonthProfitabilitySummary : IBusinessInsightsCurrentMonthProfitabilitySummary
    {
        public string Description { get; set; }

        public decimal Value { get; set; }
    }
}
