using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A customer of the ten who bought most in the financial year.
    /// </summary>
    public class BusinessInsightsTopCustomersSummary : IBusinessInsightsTopCustomersSummary
    {
        public string Description { get; set; }

        public decimal Value { get; set; }
    }
}
