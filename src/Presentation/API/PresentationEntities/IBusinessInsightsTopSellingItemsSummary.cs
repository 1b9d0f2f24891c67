namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An item of the ten best (or worst) selling by value in the financial year.
    /// </summary>
    public interface IBusinessInsightsTopSellingItemsSummary : IBusinessInsightsGraphableSummary
    {
    }
}
