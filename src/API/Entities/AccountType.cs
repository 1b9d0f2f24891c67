namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The classification of an account, as stored in Account.AcctType; the value is the first
    /// digit of the account number.
    /// </summary>
    public enum AccountType
    {
        Asset = 1,

        Liability = 2,

        Equity = 3,

        Income = 4,

        /// <summary>Cost of sales.</summary>
        COS = 5,

        Expense = 6,

        OtherIncome = 8,

        OtherExpense = 9,

        /// <summary>A heading line of a report, which is no account of its own.</summary>
        Header = 10
    }
}
