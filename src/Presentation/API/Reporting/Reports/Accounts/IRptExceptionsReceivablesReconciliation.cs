using System;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A line that may explain a difference between the receivables and their linked account.
    /// </summary>
    public interface IRptExceptionsReceivablesReconciliation
    {
        int EventId { get; }

        string IdNumber { get; }

        string Source { get; }

        DateTime DateOccurred { get; }

        string Memo { get; }

        IAmount Debit { get; }

        IAmount Credit { get; }

        string JobNumber { get; }

        IAmount TotalAmount { get; }

        int SourceType { get; }

        bool Is13Period { get; }

        IRptExceptionsReceivablesReconciliationParent ParentData { get; }
    }
}
