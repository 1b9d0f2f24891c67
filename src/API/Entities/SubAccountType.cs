namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The detail type of an account within its account type (the account's SubAcctType column).
    /// </summary>
    public enum SubAccountType : short
    {
        /// <summary>A header account, which holds no transactions.</summary>
        Header = 0,
        BankAccount = 1,
        AccountsReceivable = 2,
        /// <summary>A credit card (liability) account; the cash position counts it as overdraft.</summary>
        CreditCard = 6,
        AccountsPayable = 7,
        Sales = 11,
        Income = 12,
        DiscountIncome = 13,
        CostOfSales = 14,
        Expense = 15,
        DepreciationExpense = 16,
        OtherIncome = 17,
        OtherExpense = 18,
        /// <summary>A detail account of no special kind.</summary>
        NormalSubAccount = 19,
    }
}
