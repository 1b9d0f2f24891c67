namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The type of an account: the AcctType column (4 and 8 are income, 5 and 6 are cost and
    /// expense).
    /// </summary>
    public enum AccountType
    {
        Asset = 1,
        Liability = 2,
        Equity = 3,
        Income = 4,
        Cost = 5,
        Expense = 6,
        OtherIncome = 8,

        /// <summary>Kinds of asset that no AcctType code holds on its own.</summary>
        Bank = 10,
        OtherAsset = 11
    }
}
