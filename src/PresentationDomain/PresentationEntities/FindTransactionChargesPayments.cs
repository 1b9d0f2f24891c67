/*
 * Holds one transaction row for an invoice or bill search, with change and delete permission
 * flags, event and journal ids, date, identifiers, source, account, currency, and amounts in local
 * and foreign currency. All values are settable and unchecked, and the class derives nothing from
 * them.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A transaction found for an invoice or a bill. For any amount at most one of Charges and
    /// Payments is non-zero.
    /// </summary>
    public class FindTransactionChargesPayments : IFindTransactionChargesPayments
    {
        public bool IsBusinessEventAllowChange { get; set; }

        public bool IsBusinessEventAllowDelete { get; set; }

        public int BusinessEventId { get; set; }

        public int BusinessEventType { get; set; }

        public int JournalTransactionId { get; set; }

        /// <summary>
        /// Marks a period 13 row; the class does not compare the flag with DateOccurred.
        /// </summary>
        public bool IsPeriod13 { get; set; }

        public DateTime DateOccurred { get; set; }

        public string EventIdentifier { get; set; }

        public string Job { get; set; }

        public string Memo { get; set; }

        public string Payee { get; set; }

        public SourceJournalType SourceJournal { get; set; }

        /// <summary>
        /// Nullable, unlike SourceJournal, so a row can have a journal type with no transaction
        /// source.
        /// </summary>
        public TransactionSourceOption? TransactionSource { get; set; }

        public int AccountID { get; set; }

        /// <summary>
        /// The account type is a short, not an enum.
        /// </summary>
        public short AccountType { get; set; }

        public string AccountIdentifier { get; set; }

        public bool IsReversal { get; set; }

        /// <summary>
        /// A null currency id means no currency is set on the row; CurrencyCode is separate and is
        /// not kept in step with it.
        /// </summary>
        public int? CurrencyId { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Charges { get; set; }

        /// <summary>
        /// Each local amount has a foreign twin: Charges with ChargesForeign and Payments with
        /// PaymentsForeign.
        /// </summary>
        public decimal ChargesForeign { get; set; }

        public decimal Payments { get; set; }

        public decimal PaymentsForeign { get; set; }
    }
}
