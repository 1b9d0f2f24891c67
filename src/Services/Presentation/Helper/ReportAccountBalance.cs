namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    /// <summary>
    /// The balance of an account at a date.
    /// </summary>
    public class ReportAccountBalance
    {
        public ReportAccountBalance(int accountId, decimal amount)
        {
            AccountId = accountId;
            Amount = amount;
        }

        public int AccountId { get; }

        /// <summary>Debits less credits.</summary>
        public decimal Amount { get; }
    }
}
