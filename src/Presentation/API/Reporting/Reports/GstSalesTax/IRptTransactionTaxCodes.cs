/*
 * Describes a journal line for the transaction tax codes report. It carries three tax code
 * strings, for the account, the entered code and the default code, beside the line's amount,
 * debit, credit and IsCredit flag. The account fields here correspond to the Id, AcctType,
 * AcctIdentifier and AcctName of IRptTransactionTaxCodesParent.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A journal line with the tax codes entered on it and the default ones.
    /// </summary>
    public interface IRptTransactionTaxCodes
    {
        int Id { get; }

        int? TaxCodeId { get; }

        int? AccountId { get; }

        int EventType { get; }

        string Source { get; }

        DateTime DateOccurred { get; }

        string Memo { get; }

        /// <summary>
        /// EventId is a string, unlike the int ids in this type.
        /// </summary>
        string EventId { get; }

        decimal Amount { get; }

        bool IsCredit { get; }

        decimal Debit { get; }

        decimal Credit { get; }

        int JournalType { get; }

        string AccountTax { get; }

        string EnteredTax { get; }

        string DefaultTax { get; }

        string Origin { get; }

        string UserId { get; }

        DateTime? SessionDate { get; }

        int? CardRecId { get; }

        int? CategoryId { get; }

        int WindowId { get; }

        bool Is13Period { get; }

        /// <summary>
        /// ForeignCurrencyId is nullable; ForeignCurrencyCode and the nested Currency also describe
        /// the currency.
        /// </summary>
        int? ForeignCurrencyId { get; }

        string ForeignCurrencyCode { get; }

        int BusEventLineType { get; }

        int JournalTransactionRecordId { get; }

        int AcctType { get; }

        string AccountIdentifier { get; }

        string AccountName { get; }

        IRptCurrency Currency { get; }
    }
}
