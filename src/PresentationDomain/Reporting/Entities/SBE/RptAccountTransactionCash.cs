/*
 * Holds one account line of a transaction for cash-basis reports as plain settable properties with
 * no logic.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.SBE;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE
{
    /// <summary>
    /// One account line of a transaction on a cash basis (see <see cref="IRptAccountTransactionCash"/>).
    /// </summary>
    [Serializable]
    public class RptAccountTransactionCash : IRptAccountTransactionCash
    {
        public int Id { get; set; }

        public int AccountId { get; set; }

        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        public int EventId { get; set; }

        public string IDNumber { get; set; }

        public SourceJournalType JournalType { get; set; }

        public string Source { get; set; }

        public DateTime Date { get; set; }

        public string Memo { get; set; }

        public bool IsP13 { get; set; }

        /// <summary>
        /// Debit, Credit and ExpensedTax are all nullable, so a line can carry none, one or several
        /// of them, and nothing here checks that only one side is set.
        /// </summary>
        public decimal? Debit { get; set; }

        public decimal? Credit { get; set; }

        public decimal? ExpensedTax { get; set; }
    }
}
