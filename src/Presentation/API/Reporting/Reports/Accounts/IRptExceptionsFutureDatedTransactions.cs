/*
 * A future-dated exception row exposes its event, card, amount and currency as read-only values.
 * BusinessEventId is nullable while BusinessEventType is not, so the types allow a row with a type
 * but no event id.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A transaction dated after the report date.
    /// </summary>
    public interface IRptExceptionsFutureDatedTransactions
    {
        int? BusinessEventId { get; }

        int BusinessEventType { get; }

        int? WindowId { get; }

        DateTime DateOccured { get; }

        string EventId { get; }

        int JournalType { get; }

        string Source { get; }

        string CardName { get; }

        IAmount Amount { get; }

        string Memo { get; }

        int? CurrencyId { get; }

        string CurrencyCode { get; }

        bool Is13Period { get; }

        bool IsIndividual { get; }

        string CompanyName { get; }

        string Name { get; }

        string Name2 { get; }

        /// <summary>
        /// Currency gives IRptCurrency details alongside the nullable CurrencyId and the
        /// CurrencyCode string.
        /// </summary>
        IRptCurrency Currency { get; }
    }
}
