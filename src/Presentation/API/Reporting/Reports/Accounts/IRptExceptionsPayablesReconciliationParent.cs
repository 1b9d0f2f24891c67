namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// The header of the payables reconciliation: what is owed against the linked account's balance.
    /// </summary>
    public interface IRptExceptionsPayablesReconciliationParent
    {
        decimal BeginningBalance { get; }

        string IdNumber { get; }

        string AccountName { get; }

        int AccountNumber { get; }

        decimal? TotalAmountOutstanding { get; }

        decimal? LinkedPayablesAccountBalance { get; }

        decimal? OutOfBalanceAmount { get; }

        decimal? Total { get; }

        decimal? Difference { get; }

        bool HasPossibleCausesOfException { get; }
    }
}
