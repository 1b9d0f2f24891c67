using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// The header of the inventory value reconciliation: the expected and actual balances.
    /// </summary>
    public interface IRptExceptionsInventoryValueReconciliationParent
    {
        string AccountHeader { get; }

        decimal? ExpectedAccountBalanceAmount { get; }

        decimal? ActualAccountBalanceAmount { get; }

        decimal? InventoryValueAmount { get; }

        decimal? AccountBalanceAmount { get; }

        decimal? OutOfBalanceAmount { get; }

        decimal? Total { get; }

        decimal? Difference { get; }

        DateTime EndDate { get; }

        string PossibleExceptionsHeader { get; }
    }
}
