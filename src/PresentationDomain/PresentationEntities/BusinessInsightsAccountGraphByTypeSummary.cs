using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The total balance of the accounts of one sub-type.
    /// </summary>
    public class BusinessInsightsAccountGraphByTypeSummary : IBusinessInsightsAccountGraphByTypeSummary
    {
        public SubAccountType Type { get; set; }

        public decimal Value { get; set; }
    }
}
