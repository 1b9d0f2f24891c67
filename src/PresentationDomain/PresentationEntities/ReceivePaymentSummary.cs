/*
 * Carries one customer payment for a short list as values fixed at construction.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A customer payment as a short list shows it.
    /// </summary>
    public class ReceivePaymentSummary : IReceivePaymentSummary
    {
        /// <summary>
        /// Sets every value once; with private setters, a summary cannot change after it is built.
        /// Memo and eventId are stored as given, even when null, because nothing checks them.
        /// </summary>
        public ReceivePaymentSummary(int id, decimal amount, int cardId, string memo, int? categoryId, DateTime dateOccurred, string eventId)
        {
            Id = id;
            Amount = amount;
            CardId = cardId;
            Memo = memo;
            CategoryId = categoryId;
            DateOccurred = dateOccurred;
            EventId = eventId;
        }

        public int Id { get; private set; }

        /// <summary>The amount received.</summary>
        public decimal Amount { get; private set; }

        public int CardId { get; private set; }

        public string Memo { get; private set; }

        /// <summary>
        /// Nullable, so a payment may carry no category.
        /// </summary>
        public int? CategoryId { get; private set; }

        public DateTime DateOccurred { get; private set; }

        public string EventId { get; private set; }
    }
}
