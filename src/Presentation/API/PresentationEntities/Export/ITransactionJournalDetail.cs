using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One journal line of a transaction as the export writes it.
    /// </summary>
    public interface ITransactionJournalDetail
    {
        string EventId { get; set; }

        DateTime DateOccurred { get; set; }

        string Memo { get; set; }

        string AccountId { get; set; }

        decimal Amount { get; set; }

        string IsCredit { get; set; }

        string JobId { get; set; }

        string Description { get; set; }

        int? SourceJournal { get; set; }
    }
}
