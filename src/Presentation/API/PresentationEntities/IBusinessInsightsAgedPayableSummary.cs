namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An ageing period of what is owed to suppliers, or an owed or overdue total.
    /// </summary>
    public interface IBusinessInsightsAgedPayableSummary : IBusinessInsightsGraphableSummary
    {
    }
}
