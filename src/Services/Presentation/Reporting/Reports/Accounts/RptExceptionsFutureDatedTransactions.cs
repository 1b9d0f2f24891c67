/*
 * Holds one row of a future-dated transactions exceptions report, with settable event, journal,
 * card and currency fields. The amount is an IAmount and the currency appears three ways (id, code
 * and an IRptCurrency object). Callers assign each independently.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsFutureDatedTransactions : IRptExceptionsFutureDatedTransactions, ILookupKey
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, unlike the required BusinessEventType beside it, so a row can carry a type
        /// without an event id.
        /// </summary>
        public int? BusinessEventId { get; set; }
        public int BusinessEventType { get; set; }
        public int? WindowId { get; set; }
        public DateTime DateOccured { get; set; }
        public string EventId { get; set; }
        public int JournalType { get; set; }
        public string Source { get; set; }
        public string CardName { get; set; }
        /// <summary>
        /// No default is given, so Amount stays null until a caller assigns it.
        /// </summary>
        public IAmount Amount { get; set; }
        public string Memo { get; set; }
        public int? CurrencyId { get; set; }
        public string CurrencyCode { get; set; }
        public bool Is13Period { get; set; }
        public bool IsIndividual { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public string Name2 { get; set; }
        /// <summary>
        /// Not tied to CurrencyId or CurrencyCode; all three must be set to agree.
        /// </summary>
        public IRptCurrency Currency { get; set; }
    }
}
