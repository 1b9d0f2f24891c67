using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.SBE
{
    /// <summary>
    /// One account line of a transaction on a cash basis: the share of the transaction that the
    /// payments of the period paid, posted to the account of the line.
    /// </summary>
    public interface IRptAccountTransactionCash
    {
        int Id { get; }

        int AccountId { get; }

        string AccountNumber { get; }

        string AccountName { get; }

        /// <summary>The business event the line belongs to.</summary>
        int EventId { get; }

        /// <summary>The number of the transaction (invoice, cheque or journal number).</summary>
        string IDNumber { get; }

        /// <summary>The journal code of the transaction: GJ, CD, CR, SJ or PJ.</summary>
        string Source { get; }

        DateTime Date { get; }

        string Memo { get; }

        bool IsP13 { get; }

        decimal? Debit { get; }

        decimal? Credit { get; }

        /// <summary>The tax that the paid share carries.</summary>
        decimal? ExpensedTax { get; }
    }
}
