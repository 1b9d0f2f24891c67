/*
 * Shapes a sale or purchase row of the tax code exceptions report as read-only properties. Unlike
 * IRptTaxCodeExceptions, it nests the account as IRptAccountCustom and the card as
 * IRptCardTaxSummary instead of flat name and number strings. It keeps a default code from the
 * account and one from the item beside DefaultCode, and it adds the card and freight tax codes.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A sale or purchase line whose entered tax code differs from its default code.
    /// </summary>
    public interface IRptTaxCodeExceptionsInvoice
    {
        int Id { get; }

        int EventId { get; }

        int EventType { get; }

        DateTime Date { get; }

        string IdNumber { get; }

        IRptAccountCustom Account { get; }

        IRptCardTaxSummary CardTaxSummary { get; }

        string DefaultCode { get; }

        string DefaultAccountCode { get; }

        string DefaultItemCode { get; }

        string EnteredCode { get; }

        decimal Amount { get; }

        string Memo { get; }

        int JournalType { get; }

        string Source { get; }

        int? WindowId { get; }

        int LineNumber { get; }

        string ReferenceForCard { get; }

        SalePurchaseReportStatus Status { get; }

        DateTime? PromisedDate { get; }

        int? SalesPersonId { get; }

        int? ReferralSourceId { get; }

        int? CategoryId { get; }

        int? ShippingMethodId { get; }

        /// <summary>
        /// UseCardTaxCode is a separate flag; CardTaxCodeId is nullable, so code reading
        /// CardTaxCode must not assume the card has a code.
        /// </summary>
        bool UseCardTaxCode { get; }

        int? CardTaxCodeId { get; }

        string CardTaxCode { get; }

        int? FreightTaxCodeId { get; }

        string FreightTaxCode { get; }

        /// <summary>
        /// ForeignCurrencyId is nullable, and the currency itself is given separately as the nested
        /// Currency object.
        /// </summary>
        int? ForeignCurrencyId { get; }

        IRptCurrency Currency { get; }
    }
}
