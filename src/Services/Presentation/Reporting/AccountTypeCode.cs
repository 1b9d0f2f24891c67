namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The profit and loss account types by the codes that the job histories read their register
    /// columns by: revenue and other income read income, expense and non-operating expense read
    /// expense, cost of sales reads cost. The values are the account type numbers.
    /// </summary>
    internal enum AccountTypeCode
    {
        Revenue = 4,
        CostofSales = 5,
        Expense = 6,
        Income = 8,
        NOA = 9,
    }
}
