/*
 * Plain mutable row shape with no logic. Its name lines up with the SqlQueries key
 * BankingReportsRepository_UnProcessedElectronicPayment, and the inline headings group the fields.
 */
using System;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Services.Presentation.DynamicQueries
{
    internal class UnProcessedElectronicPaymentQuery
    {
        /// <summary>
        /// Id, AccountId, Amount, DateOccurred, CardType and the 13-period flag are non-nullable
        /// value types; the strings can still be null.
        /// </summary>
        public int Id { get; set; }
        public string ChequeNo { get; set; }
        public DateTime DateOccurred { get; set; }
        public string CardName { get; set; }
        public short CardType { get; set; }

        public string Memo { get; set; }
        public string Remittance { get; set; }
        public string Text { get; set; }

        // Other
        public bool DateOccurredIs13Period { get; set; }
        public int? ForeignCurrencyId { get; set; }
        public DateTime? SessionDate { get; set; }
        public int? JournalType { get; set; }

        //business Event
        public int? CardId { get; set; }
        public int? BusinessEventTypeID { get; set; }
        public int? JobsID { get; set; }
        public int? CategoryID { get; set; }

        //Amount
        public decimal Amount { get; set; }
        /// <summary>
        /// Nullable, unlike Amount, so a row with no foreign amount holds null rather than zero.
        /// </summary>
        public decimal? AmountForeign { get; set; }
        public int AccountId { get; set; }
    }
}
