namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An expense account of the top spending graph with what was spent or budgeted.
    /// </summary>
    public interface IBusinessInsightsTopSpendingSummary : IBusinessInsightsGraphableSummary
    {
        int AccountRecordId { get; }
    }
}
