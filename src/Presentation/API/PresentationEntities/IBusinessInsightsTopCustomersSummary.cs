namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A customer of the ten who bought most in the financial year.
    /// </summary>
    public interface IBusinessInsightsTopCustomersSummary : IBusinessInsightsGraphableSummary
    {
    }
}
