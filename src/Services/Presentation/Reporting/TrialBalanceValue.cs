namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// An account balance as the trial balance reads it: the balance with the account's natural
    /// sign, and whether that natural side is the credit side.
    /// </summary>
    public struct TrialBalanceValue
    {
        public TrialBalanceValue(bool isCredit, decimal trialBalance)
        {
            IsCredit = isCredit;
            TrialBalance = trialBalance;
        }

        /// <summary>True when the account's balance normally stands on the credit side.</summary>
        public bool IsCredit { get; }

        public decimal TrialBalance { get; }
    }
}
