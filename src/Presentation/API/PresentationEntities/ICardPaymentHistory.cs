/*
 * Describes one card's payment record, read-only: last transaction and payment dates, days-to-pay
 * figures, and highest and current amounts, each also kept in a Foreign twin beside the card's
 * foreign currency id.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The payment history and balances of one card.
    /// </summary>
    public interface ICardPaymentHistory
    {
        int Id { get; }

        int CardId { get; }

        int? ForeignCurrencyId { get; }

        /// <summary>
        /// Null when no such date is recorded.
        /// </summary>
        DateTime? LastTransactionDate { get; }

        DateTime? LastPaymentDate { get; }

        int TotalDaysToPay { get; }

        int TotalNumberPaid { get; }

        int AverageDaysToPay { get; }

        decimal? HighestTransactionAmount { get; }

        decimal? HighestTransactionAmountForeign { get; }

        decimal? HighestBalance { get; }

        decimal? HighestBalanceForeign { get; }

        decimal? CurrentBalance { get; }

        decimal? CurrentBalanceForeign { get; }
    }
}
