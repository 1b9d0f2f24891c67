using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// The header of the receivables reconciliation: what is owed against the linked account's balance.
    /// </summary>
    public interface IRptExceptionsReceivablesReconciliationParent
    {
        decimal BeginningBalance { get; }

        string IdNumber { get; }

        string AccountName { get; }

        int AccountNumber { get; }

        IAmount TotalAmountOutstanding { get; }

        IAmount LinkedReceivablesAccountBalance { get; }

        IAmount OutOfBalanceAmount { get; }

        IAmount Total { get; }

        IAmount Difference { get; }

        bool HasPossibleCausesOfException { get; }
    }
}
