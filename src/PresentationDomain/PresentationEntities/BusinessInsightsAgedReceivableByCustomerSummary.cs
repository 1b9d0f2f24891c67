using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// What one customer owes, aged.
    /// </summary>
    public class BusinessInsightsAgedReceivableByCustomerSummary : BusinessInsightsAgedAnalysisByCardSummary, IBusinessInsightsAgedReceivableByCustomerSummary
    {
    }
}
