namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A supplier of the ten bought from most in the financial year.
    /// </summary>
    public interface IBusinessInsightsTopSuppliersSummary : IBusinessInsightsGraphableSummary
    {
    }
}
