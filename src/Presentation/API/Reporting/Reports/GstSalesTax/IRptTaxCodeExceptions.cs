/*
 * Describes, as read-only properties, a report row for a line whose entered tax code is not its
 * default one. The row holds both codes, the line's amount, date and memo, and the card and
 * account as flat strings. It also carries nullable ids for the card, account, salesperson,
 * referral source, category and shipping method.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A line whose entered tax code differs from the default code of its account or card.
    /// </summary>
    public interface IRptTaxCodeExceptions
    {
        int Id { get; }

        int EventId { get; }

        int EventType { get; }

        DateTime Date { get; }

        string IdNumber { get; }

        string Name { get; }

        string AccountName { get; }

        /// <summary>
        /// Compare DefaultCode with EnteredCode to find the exception; both are plain strings.
        /// </summary>
        string DefaultCode { get; }

        string EnteredCode { get; }

        decimal Amount { get; }

        string Memo { get; }

        string AccountNumber { get; }

        string ABN { get; }

        string ABN_Branch { get; }

        string GST_ID { get; }

        bool IsP13 { get; }

        int JournalType { get; }

        string Source { get; }

        /// <summary>
        /// WindowId is nullable, while LineNumber is not.
        /// </summary>
        int? WindowId { get; }

        int LineNumber { get; }

        string ReferenceForCard { get; }

        SalePurchaseReportStatus Status { get; }

        DateTime? PromisedDate { get; }

        int? SalesPersonId { get; }

        int? ReferralSourceId { get; }

        int? CategoryId { get; }

        int? ShippingMethodId { get; }

        int? CardId { get; }

        int? AccountId { get; }
    }
}
