/*
 * Holds one unreconciled journal line of the account being reconciled, with its transaction,
 * optional business event, source journal, split amounts and cleared flag.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An unreconciled journal line of the account being reconciled.
    /// </summary>
    public class ReconcileTransactionJournalLineSummary : IReconcileTransactionJournalLineSummary
    {
        public int JournalLineId { get; set; }

        public int JournalTransactionId { get; set; }

        /// <summary>
        /// Nullable, as is DateOccurred, so a line need not belong to a business event.
        /// </summary>
        public int? BusinessEventId { get; set; }

        public DateTime? DateOccurred { get; set; }

        public string EventIdentifier { get; set; }

        public string Memo { get; set; }

        public SourceJournalType SourceJournal { get; set; }

        /// <summary>
        /// Deposit and Withdrawal are separate fields, not one signed amount.
        /// </summary>
        public decimal Deposit { get; set; }

        public decimal Withdrawal { get; set; }

        public bool Cleared { get; set; }
    }
}
