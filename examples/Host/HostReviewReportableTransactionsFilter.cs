/*
 * Exposes the reportable payments review filter as settable properties for HostFilterText to fill
 * by name. Each value goes through Program.Convert, so the text null clears CardId or a date, and
 * enum options match their names in any case.
 */
using System;
using VALNEVIK.Huxley.API.Entities;

namespace Host
{
    /// <summary>
    /// The reportable payments review filter, given on the command line as "Name=value;..." (for
    /// example "FromDate=2024-07-01;ToDate=2025-06-30;ReportableTransactions=Taxable;ShowUnpaidPurchases=true").
    /// </summary>
    public class HostReviewReportableTransactionsFilter : IReviewReportableTransactionsFilter
    {
        public ReportSupplierOptions ReportSupplierOptions { get; set; }

        public ReportableTransactionOptions ReportableTransactions { get; set; }

        public int? CardId { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public bool ShowUnpaidPurchases { get; set; }

        /// <summary>
        /// Unnamed properties keep their defaults: both enum options their zero member, CardId and
        /// both dates null, and ShowUnpaidPurchases false.
        /// </summary>
        public static HostReviewReportableTransactionsFilter Parse(string value)
        {
            return HostFilterText.Fill(new HostReviewReportableTransactionsFilter(), value);
        }
    }
}
