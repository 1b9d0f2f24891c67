namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An ageing period of what customers owe, or an owing or overdue total.
    /// </summary>
    public interface IBusinessInsightsAgedReceivableSummary : IBusinessInsightsGraphableSummary
    {
    }
}
