/*
 * Holds one journal line for export with a single Amount whose side is given by the IsCredit
 * string, plus event id, date, memo, account, job, description and source journal.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One journal line of a transaction as the export writes it.
    /// </summary>
    public class TransactionJournalDetail : ITransactionJournalDetail
    {
        public string EventId { get; set; }

        public DateTime DateOccurred { get; set; }

        public string Memo { get; set; }

        public string AccountId { get; set; }

        public decimal Amount { get; set; }

        public string IsCredit { get; set; }

        public string JobId { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Nullable int, so a line with no source journal reads null.
        /// </summary>
        public int? SourceJournal { get; set; }
    }
}
