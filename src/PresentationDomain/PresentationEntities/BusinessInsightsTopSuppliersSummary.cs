using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A supplier of the ten bought from most in the financial year.
    /// </summary>
    public class BusinessInsightsTopSuppliersSummary : IBusinessInsightsTopSuppliersSummary
    {
        public string Description { get; set; }

        public decimal Value { get; set; }
    }
}
