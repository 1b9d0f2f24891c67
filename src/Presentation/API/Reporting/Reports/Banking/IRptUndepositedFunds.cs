namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking
{
    /// <summary>
    /// A receipt held in undeposited funds, as the undeposited funds report prints it.
    /// </summary>
    public interface IRptUndepositedFunds
    {
    }
}
