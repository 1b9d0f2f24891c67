namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals
{
    /// <summary>
    /// The journal transaction header of the security audit journal report.
    /// </summary>
    public interface IRptJournalsSecurityAudit
    {
    }
}
