namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A report batch.
    /// </summary>
    public interface IReportBatchSummary
    {
    }
}
