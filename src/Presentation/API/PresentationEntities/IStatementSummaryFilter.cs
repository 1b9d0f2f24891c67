/*
 * Holds settable criteria: the card and custom list values are nullable, while the date range and
 * the two switches are value types, so they always hold a value.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What the statement print and email lists select.
    /// </summary>
    public interface IStatementSummaryFilter
    {
        int? CardId { get; set; }

        string Identifiers { get; set; }

        int? CustomListValue1 { get; set; }

        int? CustomListValue2 { get; set; }

        int? CustomListValue3 { get; set; }

        DateTime FromDate { get; set; }

        DateTime ToDate { get; set; }

        bool IncludeCustomersWith0Balances { get; set; }

        bool OnlyIncludeInvoicesToStatementDate { get; set; }
    }
}
