using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A journal line found by a find-transactions search; one of Debit and Credit is zero.
    /// </summary>
    public class FindTransactionDebitCredit : IFindTransactionDebitCredit, IEventIdentifierSearchable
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

        /// <summary>True when the amount is zero.</summary>
        public bool IsVoid { get; set; }

        public bool IsCredit { get; set; }

        /// <summary>The type of the account of the line (AcctType).</summary>
        public short AccountType { get; set; }

        public bool IsBusinessEventAllowChange { get; set; }

        public bool IsBusinessEventAllowDelete { get; set; }

        public string Job { get; set; }

        public string Payee { get; set; }

        /// <summary>The line number within the transaction (0 for a transaction read as a whole).</summary>
        public int Line { get; set; }
    }
}
