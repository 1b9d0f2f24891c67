namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals
{
    /// <summary>
    /// The header of a transaction journal report: the business event that its lines belong to.
    /// </summary>
    public interface IRptJournals
    {
    }
}
