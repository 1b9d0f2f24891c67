
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One balance sheet account with its balance and budgeted balance as at the report date.
    /// </summary>
    public interface IRptBalanceSheetBudgetAnalysis : IRptAccountSummary
    {
        decimal Balance { get; }

        decimal Budgeted { get; }
    }
}
