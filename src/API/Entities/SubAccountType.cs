namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The sub-type of an account, as stored in Account.SubAcctType.
    /// </summary>
    public enum SubAccountType : short
    {
        /// <summary>A header account, which holds no transactions.</summary>
        Header = 0,
        BankAccount = 1,
        /// <summary>A detail account of no special kind.</summary>
        NormalSubAccount = 19,
    }
}
