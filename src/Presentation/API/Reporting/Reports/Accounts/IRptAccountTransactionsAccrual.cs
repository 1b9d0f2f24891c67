/*
 * Read-only shape of one journal line in the accrual account transactions report, the element type
 * that ICompositeRptAccountTransactionsAccrual.BuildFlat returns. Each line carries both the ids
 * and the objects for its account, job and category, plus the source transaction's dates, card,
 * payee and sale details, and its amount as IAmount.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One journal line of the accrual account transactions report.
    /// </summary>
    public interface IRptAccountTransactionsAccrual
    {
        int JournalTransactionId { get; }

        int BusinessEventId { get; }

        int AccountId { get; }

        int? CardId { get; }

        /// <summary>
        /// The account for AccountId, shaped as IRptAccountCustom; Job likewise pairs with the
        /// nullable JobId.
        /// </summary>
        IRptAccountCustom Account { get; }

        IRptJob Job { get; }

        IRptCategorySummary Category { get; }

        string IdNumber { get; }

        int JournalType { get; }

        string Source { get; }

        DateTime Date { get; }

        string Memo { get; }

        bool IsCredit { get; }

        bool IsP13 { get; }

        int? JobId { get; }

        string CardName { get; }

        string AllocationMemo { get; }

        string JournalTransaction_ForeignCurrencyCode { get; }

        BusinessEventOfType? BusinessEventType { get; }

        int? WindowId { get; }

        string Payee { get; }

        int? UserId { get; }

        DateTime? SessionDate { get; }

        string InvNumber { get; }

        string Terms { get; }

        string Comments { get; }

        DateTime? DueDate { get; }

        string Salesperson { get; }

        DateTime? ReconciledDate { get; }

        string TransactionPayee { get; }

        int Id { get; }

        /// <summary>
        /// Amount, Debit and Credit are all IAmount, with IsCredit beside them; the interface does
        /// not say how Debit and Credit relate to Amount.
        /// </summary>
        IAmount Amount { get; }

        IAmount Debit { get; }

        IAmount Credit { get; }

        IRptCurrency Currency { get; }
    }
}
