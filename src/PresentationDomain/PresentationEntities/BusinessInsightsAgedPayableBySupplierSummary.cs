using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// What is owed to one supplier, aged.
    /// </summary>
    public class BusinessInsightsAgedPayableBySupplierSummary : BusinessInsightsAgedAnalysisByCardSummary, IBusinessInsightsAgedPayableBySupplierSummary
    {
    }
}
