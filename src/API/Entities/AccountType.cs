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

        /// <summary>Cost of sales.</summary>
        COS = 5,

        Expense = 6,

        /// <summary>The current year earnings, reported with the profit and loss.</summary>
        CurrentEarning = 7,

        OtherIncome = 8,

        OtherExpense = 9,

        /// <summary>The cost of sales under the name the payroll journal uses.</summary>
        Cost = COS,

        /// <summary>Kinds of asset that no AcctType code holds on its own.</summary>
        Bank = 10,

        OtherAsset = 11,

        CostOfSales = COS,

        /// <summary>A heading line of a report, which is no account of its own.</summary>
        Header = 12,

        /// <summary>An account that takes postings, as against a header account.</summary>
        Detail = 13
    }
}
