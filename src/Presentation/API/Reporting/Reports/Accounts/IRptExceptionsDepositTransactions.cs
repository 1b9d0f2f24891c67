using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// An order with a deposit that the exceptions report lists.
    /// </summary>
    public interface IRptExceptionsDepositTransactions
    {
        int BusinessEventId { get; }

        DateTime DateOccured { get; }

        string OrderNo { get; }

        string Source { get; }

        string CardName { get; }

        decimal Amount { get; }

        decimal Deposit { get; }

        string Memo { get; }

        string InvPONo { get; }
    }
}
