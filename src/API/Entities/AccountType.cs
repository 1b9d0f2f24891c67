namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The classification of an account, as stored in Account.AcctType; the value is the first
    /// digit of the account number. Zero stands for every type in a filter.
    /// </summary>
    public enum AccountType
    {
        All = 0,

        Asset = 1,

        Liability = 2,

        Equity = 3,

        Income = 4,

        CostOfSales = 5,

        Expense = 6,

        /// <summary>The current year earnings, reported with the profit and loss.</summary>
        CurrentEarning = 7,

        OtherIncome = 8,

        OtherExpense = 9,

        /// <summary>A heading line of a report, which is no account of its own.</summary>
        Header = 10
    }
}
