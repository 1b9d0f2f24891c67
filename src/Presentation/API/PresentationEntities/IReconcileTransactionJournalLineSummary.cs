namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An unreconciled journal line of the account being reconciled.
    /// </summary>
    public interface IReconcileTransactionJournalLineSummary
    {
    }
}
