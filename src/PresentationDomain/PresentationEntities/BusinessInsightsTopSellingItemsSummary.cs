using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An item of the ten best (or worst) selling by value in the financial year.
    /// </summary>
    public class BusinessInsightsTopSellingItemsSummary : IBusinessInsightsTopSellingItemsSummary
    {
        public string Description { get; set; }

        public decimal Value { get; set; }
    }
}
