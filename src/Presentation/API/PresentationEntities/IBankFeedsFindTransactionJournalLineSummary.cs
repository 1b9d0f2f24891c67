namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An unreconciled journal line that a bank feed transaction may be matched to.
    /// </summary>
    public interface IBankFeedsFindTransactionJournalLineSummary
    {
    }
}
