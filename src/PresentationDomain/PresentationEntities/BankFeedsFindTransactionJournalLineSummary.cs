using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An unreconciled journal line of an account, not yet matched to a bank feed transaction.
    /// </summary>
    public class BankFeedsFindTransactionJournalLineSummary : IBankFeedsFindTransactionJournalLineSummary
    {
        public int JournalLineId { get; set; }

        public int JournalTransactionId { get; set; }

        public int? BusinessEventId { get; set; }

        public DateTime? DateOccurred { get; set; }

        public string EventIdentifier { get; set; }

        public string Memo { get; set; }

        public SourceJournalType SourceJournal { get; set; }

        public decimal Deposit { get; set; }

        public decimal Withdrawal { get; set; }
    }
}
