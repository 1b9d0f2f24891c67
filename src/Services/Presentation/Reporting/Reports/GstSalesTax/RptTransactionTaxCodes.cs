/*
 * Serializable report row for one journal line with its tax codes. It holds the account, the
 * account, default and entered tax, the amount with its debit or credit split, and the origin,
 * session, card, category and currency details. All members are plain settable properties without
 * checks.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptTransactionTaxCodes: IRptTransactionTaxCodes
    {
        #region IRptTransactionTaxCodes Members

        public int Id
        {
            get;
            set;
        }

        public int? TaxCodeId { get; set; }

        public int? AccountId { get; set; }

        public int EventType { get; set; }

        public string Source { get; set; }

        public DateTime DateOccurred { get; set; }

        public string Memo { get; set; }

        /// <summary>
        /// EventId is a string here, while the tax code exceptions rows hold it as an int.
        /// </summary>
        public string EventId { get; set; }

        /// <summary>
        /// Amount, IsCredit, Debit and Credit are separate values; this class does not derive any
        /// one of them from the others.
        /// </summary>
        public decimal Amount { get; set; }

        public bool IsCredit { get; set; }

        public decimal Debit { get; set; }

        public decimal Credit { get; set; }

        public int JournalType { get; set; }

        public string AccountTax { get; set; }

        public string EnteredTax { get; set; }

        public string DefaultTax { get; set; }

        public string Origin { get; set; }

        public string UserId { get; set; }

        public DateTime? SessionDate { get; set; }

        public int? CardRecId { get; set; }

        public int? CategoryId { get; set; }

        public int WindowId { get; set; }

        public bool Is13Period { get; set; }

        /// <summary>
        /// ForeignCurrencyId is nullable, and Currency holds the currency object separately from
        /// both the id and ForeignCurrencyCode.
        /// </summary>
        public int? ForeignCurrencyId { get; set; }

        public string ForeignCurrencyCode { get; set; }

        public int BusEventLineType { get; set; }

        public int JournalTransactionRecordId { get; set; }

        public int AcctType { get; set; }

        public string AccountIdentifier { get; set; }

        public string AccountName { get; set; }

        public IRptCurrency Currency { get; set; }

        #endregion
    }
}
