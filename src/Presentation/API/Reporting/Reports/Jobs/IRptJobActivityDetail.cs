/*
 * Describes one journal line of a job for the job activity report. It holds the journal type, the
 * credit flag, the amount, dates and memos, and the nested account and job. It also carries a
 * nullable beginning balance and the card's name, addresses, phone, fax and notes as flat strings.
 */
using System;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// One journal line of a job, with its account, job and card.
    /// </summary>
    public interface IRptJobActivityDetail
    {
        int Id { get; }

        SourceJournalTypes JournalType { get; }

        string AllocationMemo { get; }

        bool Is13Period { get; }

        /// <summary>
        /// Amount has no debit and credit split; the side is given by IsCredit.
        /// </summary>
        bool IsCredit { get; }

        decimal Amount { get; }

        int? BusinessEventId { get; }

        string Identifier { get; }

        DateTime Date { get; }

        string Memo { get; }

        string InvoicesOrPO { get; }

        int? CategoryId { get; }

        DateTime? SessionDate { get; }

        int? ForeignCurrencyId { get; }

        string ForeignCurrencyCode { get; }

        IRptAccountSummary Account { get; }

        IRptJob Job { get; }

        /// <summary>
        /// BeginingBalance is nullable, unlike Amount.
        /// </summary>
        decimal? BeginingBalance { get; }

        int? CardId { get; }

        string CardName { get; }

        string Address { get; }

        string ShippingAddress { get; }

        string Phone { get; }

        string Fax { get; }

        string Notes { get; }
    }
}
