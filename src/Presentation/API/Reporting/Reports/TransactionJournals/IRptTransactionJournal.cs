namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals
{
    /// <summary>
    /// A journal line of the transaction journal report.
    /// </summary>
    public interface IRptTransactionJournal
    {
    }
}
