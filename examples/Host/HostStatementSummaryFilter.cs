/*
 * Exposes the statement filter as settable properties for HostFilterText. FromDate and ToDate are
 * plain DateTime values, so when not named they stay DateTime.MinValue rather than null.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace Host
{
    /// <summary>
    /// The statement print and email filter, given on the command line as "Name=value;..." (for
    /// example "FromDate=2024-01-01;ToDate=2024-12-31;IncludeCustomersWith0Balances=true").
    /// </summary>
    public class HostStatementSummaryFilter : IStatementSummaryFilter
    {
        public int? CardId { get; set; }

        /// <summary>
        /// Kept as the given text; it cannot contain ';', because Fill splits pairs on semicolons.
        /// </summary>
        public string Identifiers { get; set; }

        public int? CustomListValue1 { get; set; }

        public int? CustomListValue2 { get; set; }

        public int? CustomListValue3 { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        /// <summary>
        /// Both flags take true or false, which Convert.ChangeType reads; they are false when not
        /// named.
        /// </summary>
        public bool IncludeCustomersWith0Balances { get; set; }

        public bool OnlyIncludeInvoicesToStatementDate { get; set; }

        public static HostStatementSummaryFilter Parse(string value)
        {
            return HostFilterText.Fill(new HostStatementSummaryFilter(), value);
        }
    }
}
