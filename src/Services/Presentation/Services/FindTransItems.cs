/*
 * Plain mutable data holder with no behaviour, carrying one journal transaction line's debit and
 * credit amounts, its business event flags and identifiers, source journal, date, period-13 flag,
 * memo and account details.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    internal class FindTransItems
    {
        /// <summary>
        /// Debit and Credit are both nullable, so an instance can hold either side, both or
        /// neither.
        /// </summary>
        internal decimal? Debit { get; set; }
        internal decimal? Credit { get; set; }
        internal bool IsBusinessEventAllowChange { get; set; }
        internal bool IsBusinessEventAllowDelete { get; set; }
        internal int BusinessEventId { get; set; }
        internal int JournalTransactionId { get; set; }
        internal string EventIdentifier { get; set; }
        internal int SourceJournal { get; set; }
        internal DateTime DateOccurred { get; set; }
        internal bool IsPeriod13 { get; set; }
        internal string Memo { get; set; }
        internal short AccountType { get; set; }
        internal int AccountNumber { get; set; }
        internal string Identifier { get; set; }
        internal int AccountID { get; set; }
    }
}
