namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// One account's figures over a date range: what it held when the range began and how much it
    /// moved within the range, both with the account's natural sign.
    /// </summary>
    public class AccountActivitySummary
    {
        public int AccountId { get; set; }

        /// <summary>
        /// The balance before the range for a balance sheet account; for a profit and loss
        /// account, the conversion opening balance when it falls in the range.
        /// </summary>
        public decimal OpeningBalance { get; set; }

        public decimal ChangeInBalance { get; set; }

        /// <summary>The movement within the range.</summary>
        public decimal Total => ChangeInBalance;

        /// <summary>The balance at the end of the range: the opening balance and the movement.</summary>
        public decimal YTDTotal => OpeningBalance + ChangeInBalance;

        /// <summary>The account, as the balance summaries name it.</summary>
        public int Id => AccountId;

        /// <summary>What the account held when the range ended.</summary>
        public decimal Amount => OpeningBalance + ChangeInBalance;
    }
}
