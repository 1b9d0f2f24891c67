namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals
{
    /// <summary>
    /// A journal line of the security audit journal report.
    /// </summary>
    public interface IRptTransactionJournalSecurityAudit
    {
    }
}
