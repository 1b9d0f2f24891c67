using System;

namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Which transactions a reportable payments review covers.
    /// </summary>
    public interface IReviewReportableTransactionsFilter
    {
        ReportSupplierOptions ReportSupplierOptions { get; }

        ReportableTransactionOptions ReportableTransactions { get; }

        /// <summary>One supplier's card, or null for every card.</summary>
        int? CardId { get; }

        DateTime? FromDate { get; }

        /// <summary>The whole of this day is included.</summary>
        DateTime? ToDate { get; }

        /// <summary>When false, only cash payments and transactions with something applied to them are kept.</summary>
        bool ShowUnpaidPurchases { get; }
    }
}
