using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A journal line found by a find-transactions search; one of Debit and Credit is zero.
    /// </summary>
    public class FindTransactionDebitCredit : IFindTransactionDebitCredit
    {
        public int? BusinessEventId { get; set; }

        public int JournalTransactionId { get; set; }

        public int JournalLineId { get; set; }

        public DateTime? DateOccurred { get; set; }

        public string EventIdentifier { get; set; }

        public SourceJournalType SourceJournal { get; set; }

        public string Memo { get; set; }

        public int? AccountID { get; set; }

        public string AccountIdentifier { get; set; }

        public string AccountName { get; set; }

        public decimal Debit { get; set; }

        public decimal Credit { get; set; }

        public decimal DebitForeign { get; set; }

        public decimal CreditForeign { get; set; }

        public bool IsPeriod13 { get; set; }

        public int? CurrencyId { get; set; }

        public string CurrencyCode { get; set; }
    }
}
