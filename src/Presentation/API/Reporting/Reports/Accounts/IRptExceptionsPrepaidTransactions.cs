/*
 * Each prepaid exception row is exposed read-only, with the full Amount as an IAmount plus its
 * IRptCurrency, while Paid is a plain decimal.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A transaction paid before it was invoiced or billed.
    /// </summary>
    public interface IRptExceptionsPrepaidTransactions
    {
        int BusEventId { get; }

        DateTime DateOccured { get; }

        string InvPONo { get; }

        string Source { get; }

        string CardName { get; }

        IAmount Amount { get; }

        decimal Paid { get; }

        string Memo { get; }

        string TheirInvPONo { get; }

        /// <summary>
        /// WindowId is non-nullable here, unlike the nullable WindowId on the future-dated and
        /// general ledger rows.
        /// </summary>
        int WindowId { get; }

        IRptCurrency Currency { get; }
    }
}
