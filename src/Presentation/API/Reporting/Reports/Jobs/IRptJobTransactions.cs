/*
 * Describes a journal line of a job for the job transactions report. The job, account, card,
 * category, salesperson and item are flattened into string and id properties, while the billing
 * address and currency are nested. Each row also carries the job's BeginningBalance,
 * SubTotalDebit, SubTotalCredit and EndingBalance. Amounts appear twice: as decimals (Amount,
 * Debit, Credit) and as IAmount values (AmountValue, DebitAmount, CreditAmount).
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// One journal line of a job, with the job's balances over the range.
    /// </summary>
    public interface IRptJobTransactions
    {
        int JobId { get; }

        string JobIdentifier { get; }

        string JobName { get; }

        int Id { get; }

        int BusEventId { get; }

        int BusEventType { get; }

        /// <summary>
        /// BusEventType and JournalType are raw ints here, not enums as in IRptJobActivityDetail.
        /// </summary>
        int JournalType { get; }

        int? LineNumber { get; }

        int AccountId { get; }

        int? CardId { get; }

        int? UserId { get; }

        /// <summary>
        /// EventId is a string while BusEventId is an int; they are separate properties.
        /// </summary>
        string EventId { get; }

        string Source { get; }

        DateTime DateOccurred { get; }

        string Memo { get; }

        string FormattedAccountNumber { get; }

        decimal Debit { get; }

        decimal Credit { get; }

        string TheirInvPONo { get; }

        string AccountName { get; }

        string Terms { get; }

        DateTime? DueDate { get; }

        DateTime? PromisedDate { get; }

        DateTime? SessionDate { get; }

        int? CategoryId { get; }

        string CategoryNumber { get; }

        string CategoryName { get; }

        /// <summary>
        /// SalespersonId is a non-nullable int, unlike CardId, UserId and CategoryId.
        /// </summary>
        int SalespersonId { get; }

        string Salesperson { get; }

        string Comments { get; }

        string CustomerName { get; }

        string ShipVia { get; }

        string AllocationMemo { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        string ShippingAddress { get; }

        IRptAddresses BillingAddress { get; }

        int? PaymentDetailsId { get; }

        string Notes { get; }

        string CurrencyCode { get; }

        decimal Amount { get; }

        /// <summary>
        /// These balances belong to the job, so adding them up over the job's lines counts them
        /// once per line.
        /// </summary>
        decimal BeginningBalance { get; }

        decimal SubTotalDebit { get; }

        decimal SubTotalCredit { get; }

        decimal EndingBalance { get; }

        bool IsConsolidated { get; }

        bool IsBSAccount { get; }

        /// <summary>
        /// The IAmount forms sit beside the decimal Amount, Debit and Credit; nothing in this type
        /// ties their values together.
        /// </summary>
        IAmount AmountValue { get; }

        IAmount DebitAmount { get; }

        IAmount CreditAmount { get; }

        int? ForeignCurrencyId { get; }

        IRptCurrency Currency { get; }
    }
}
