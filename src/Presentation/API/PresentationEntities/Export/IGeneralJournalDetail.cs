using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One line of a general journal entry as the export writes it.
    /// </summary>
    public interface IGeneralJournalDetail
    {
        string JournalNumber { get; set; }

        DateTime DateOccurred { get; set; }

        string Memo { get; set; }

        string AccountId { get; set; }

        decimal DebitAmount { get; set; }

        decimal CreditAmount { get; set; }

        string JobId { get; set; }

        string AllocationMemo { get; set; }
    }
}
