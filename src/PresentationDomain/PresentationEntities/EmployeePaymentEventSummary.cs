/*
 * Carries one employee pay event's ids, event identifier, card name, date, amount, email address
 * and Guid as get-only values set once by the constructor.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A pay of an employee as the print and email lists show it.
    /// </summary>
    public class EmployeePaymentEventSummary : IEmployeePaymentEventSummary
    {
        /// <summary>
        /// Stores the arguments without validation, so a null or empty emailAddress or
        /// eventIdentifier is kept as passed.
        /// </summary>
        public EmployeePaymentEventSummary(int id, int cardId, string eventIdentifier, string cardName, DateTime date, decimal? amount, string emailAddress, Guid uid)
        {
            Id = id;
            CardId = cardId;
            EventIdentifier = eventIdentifier;
            CardName = cardName;
            Date = date;
            Amount = amount;
            EmailAddress = emailAddress;
            Uid = uid;
        }

        public int Id { get; }

        public int CardId { get; }

        public string EventIdentifier { get; }

        public string CardName { get; }

        public DateTime Date { get; }

        /// <summary>
        /// Nullable, so a pay with no amount stays distinct from a pay of zero.
        /// </summary>
        public decimal? Amount { get; }

        public string EmailAddress { get; }

        public Guid Uid { get; }
    }
}
