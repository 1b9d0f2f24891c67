using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A line under a tax code of the tax code reconciliation.
    /// </summary>
    public interface IRptExceptionsTaxCodeReconciliationChild
    {
        int ID { get; }

        string IdNumber { get; }

        string Source { get; }

        DateTime Date { get; }

        string Memo { get; }

        decimal? Debit { get; }

        decimal? Credit { get; }

        string JobNumber { get; }
    }
}
