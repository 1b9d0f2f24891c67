namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Income, expenses or profit of the current month.
    /// </summary>
    public interface IBusinessInsightsCurrentMonthProfitabilitySummary : IBusinessInsightsGraphableSummary
    {
    }
}
