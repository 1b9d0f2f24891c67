using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A line that may explain a difference between the payables and their linked account.
    /// </summary>
    public interface IRptExceptionsPayablesReconciliation
    {
        int EventId { get; }

        string IdNumber { get; }

        string Source { get; }

        DateTime DateOccurred { get; }

        string Memo { get; }

        decimal? Debit { get; }

        decimal? Credit { get; }

        string JobNumber { get; }

        decimal? TotalAmount { get; }

        int SourceType { get; }

        bool Is13Period { get; }

        IRptExceptionsPayablesReconciliationParent parentData { get; }
    }
}
