using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// A line of a sale or purchase (invoice, order or quote) that should name a job and does not.
    /// </summary>
    public interface IRptJobExceptionsInvoice
    {
        int Id { get; }

        int EventId { get; }

        int EventType { get; }

        DateTime Date { get; }

        string IdNumber { get; }

        int CardId { get; }

        string CardName { get; }

        decimal Amount { get; }

        string Memo { get; }

        SourceJournalTypes JournalType { get; }

        AccountType AccountType { get; }

        bool IsBalanceSheet { get; }

        SalePurchaseReportStatus Status { get; }

        string ReferenceForCard { get; }

        string SalesPerson { get; }

        string Comments { get; }

        string ShippingMethod { get; }

        DateTime? PromisedDate { get; }

        int LineNumber { get; }
    }
}
