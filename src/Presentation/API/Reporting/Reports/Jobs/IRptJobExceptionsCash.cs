using System;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// A journal line of a cash transaction that should name a job and does not.
    /// </summary>
    public interface IRptJobExceptionsCash
    {
        int Id { get; }

        int EventId { get; }

        DateTime Date { get; }

        string IdNumber { get; }

        IRptAccountSummary Account { get; }

        string Name { get; }

        decimal Amount { get; }

        string Memo { get; }

        bool IsP13 { get; }

        SourceJournalTypes JournalType { get; }

        bool IsBalanceSheet { get; }

        int LineNumber { get; }

        int? CardId { get; }
    }
}
