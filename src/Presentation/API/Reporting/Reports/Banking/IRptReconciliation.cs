namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A line of the bank reconciliation report.
    /// </summary>
    public interface IRptReconciliation
    {
    }
}
