namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What one customer owes, aged.
    /// </summary>
    public interface IBusinessInsightsAgedReceivableByCustomerSummary : IBusinessInsightsAgedAnalysisByCardSummary
    {
    }
}
