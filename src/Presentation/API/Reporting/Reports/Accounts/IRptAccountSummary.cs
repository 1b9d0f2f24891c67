namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// An account as a report shows it.
    /// </summary>
    public interface IRptAccountSummary
    {
    }
}
