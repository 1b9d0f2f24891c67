namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// The classification of an account as printed forms and exports show it; the value is Account.AcctType.
    /// </summary>
    public enum AccountType
    {
        Asset = 1,

        Liability = 2,

        Equity = 3,

        Income = 4,

        CostOfSales = 5,

        Expense = 6,

        OtherIncome = 8,

        OtherExpense = 9
    }
}
