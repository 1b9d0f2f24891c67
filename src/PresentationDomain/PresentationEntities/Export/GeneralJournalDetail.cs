using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One line of a general journal entry as the export writes it.
    /// </summary>
    public class GeneralJournalDetail : IGeneralJournalDetail
    {
        public string JournalNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public string Memo { get; set; }

        public string AccountId { get; set; }

        public decimal DebitAmount { get; set; }

        public decimal CreditAmount { get; set; }

        public string JobId { get; set; }

        public string AllocationMemo { get; set; }
    }
}
