using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A transaction of the bank register of one account; one of Deposit and Withdrawal is zero.
    /// </summary>
    public class BankRegisterSummary : IBankRegisterSummary
    {
        public int BusinessEventRecordId { get; set; }

        public int JournalTransactionId { get; set; }

        public DateTime? DateOccurred { get; set; }

        public string IdNumber { get; set; }

        public string Memo { get; set; }

        public SourceJournalType SourceJournal { get; set; }

        public decimal Deposit { get; set; }

        public decimal Withdrawal { get; set; }

        public bool IsReconciled { get; set; }
    }
}
