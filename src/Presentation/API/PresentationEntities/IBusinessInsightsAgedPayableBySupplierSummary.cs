namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What is owed to one supplier, aged.
    /// </summary>
    public interface IBusinessInsightsAgedPayableBySupplierSummary : IBusinessInsightsAgedAnalysisByCardSummary
    {
    }
}
