namespace VALNEVIK.Huxley.Presentation.API.Reporting
{
    /// <summary>
    /// The activity of each account over a date range, on an accrual or a cash basis.
    /// </summary>
    public interface IAccountTransactionsReport
    {
        /// <summary>The activity of the account over the report's range; 0 for none.</summary>
        decimal GetAccountActivity(int accountId);
    }
}
