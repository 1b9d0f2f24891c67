/*
 * Holds one card's payment statistics and balances as plain settable values; nothing here derives
 * one figure from another, so AverageDaysToPay is stored as given, not computed from
 * TotalDaysToPay and TotalNumberPaid.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The payment history and balances of one card.
    /// </summary>
    public class CardPaymentHistory : ICardPaymentHistory
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public DateTime? LastTransactionDate { get; set; }

        public DateTime? LastPaymentDate { get; set; }

        public int TotalDaysToPay { get; set; }

        public int TotalNumberPaid { get; set; }

        public int AverageDaysToPay { get; set; }

        public decimal? HighestTransactionAmount { get; set; }

        /// <summary>
        /// Each amount has a Foreign twin beside ForeignCurrencyId; all six amounts and both dates
        /// are nullable, while the day and count fields are not.
        /// </summary>
        public decimal? HighestTransactionAmountForeign { get; set; }

        public decimal? HighestBalance { get; set; }

        public decimal? HighestBalanceForeign { get; set; }

        public decimal? CurrentBalance { get; set; }

        public decimal? CurrentBalanceForeign { get; set; }
    }
}
