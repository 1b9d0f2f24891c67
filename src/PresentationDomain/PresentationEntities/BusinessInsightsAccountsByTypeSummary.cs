using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An account of one account type with its balance.
    /// </summary>
    public class BusinessInsightsAccountsByTypeSummary : IBusinessInsightsAccountsByTypeSummary
    {
        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        public SubAccountType Type { get; set; }

        public decimal CurrentBalance { get; set; }
    }
}
