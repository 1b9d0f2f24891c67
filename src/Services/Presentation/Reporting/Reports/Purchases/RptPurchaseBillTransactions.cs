/*
 * Represents one purchase bill transaction line for reporting, covering card and account details,
 * terms, dates, shipping, category and currency data, and amounts as both decimals and IAmount
 * values. Most members are plain auto-properties. Charges and Payments are worked out on each read
 * from IsCharges and AmountValue, so at most one of the two columns is non-null. AmountValue and
 * IsCharges should therefore be set before either column is read.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    [Serializable]
    public class RptPurchaseBillTransactions : IRptPurchaseBillTransactions
    {
        public string PurchaseNo { get; set; }

        public IRptCardSummary Card { get; set; }

        public int Id { get; set; }

        public int BusEventId { get; set; }

        public int BusEventType { get; set; }

        public int? LineNumber { get; set; }

        public int AccountId { get; set; }

        public int CardId { get; set; }

        public string CardName { get; set; }

        public string CardIdentifier { get; set; }

        public int? TaxTransactionId { get; set; }

        /// <summary>
        /// EventId and FilterEventId are separate strings; neither is derived from the other here.
        /// </summary>
        public string EventId { get; set; }

        public string FilterEventId { get; set; }

        /// <summary>
        /// Held as a raw int rather than an enum, so no range is checked.
        /// </summary>
        public int JournalType { get; set; }

        public string Source { get; set; }

        public DateTime DateOccurred { get; set; }

        public string Memo { get; set; }

        public string Identifier { get; set; }

        public int? AccountType { get; set; }

        public decimal Amount { get; set; }

        public decimal PurchaseAmount { get; set; }

        public int? ParentBusinessEventId { get; set; }

        public bool IsCharges { get; set; }

        /// <summary>
        /// Returns AmountValue when IsCharges is true and null otherwise. For example, IsCharges
        /// true with an AmountValue of 50 gives Charges 50 and Payments null.
        /// </summary>
        public IAmount Charges
        {
            get
            {
                return IsCharges
                    ? AmountValue
                    : null;
            }
        }

        /// <summary>
        /// Mirror of Charges: when IsCharges is false, AmountValue appears here and Charges is
        /// null. If AmountValue itself is null, both columns read null.
        /// </summary>
        public IAmount Payments
        {
            get
            {
                return !IsCharges
                    ? AmountValue
                    : null;
            }
        }

        public string SupplierInvNo { get; set; }

        public PurchaseReportStatus Status { get; set; }

        public IRptAddresses BillingAddress { get; set; }

        public string AccountName { get; set; }

        public string Terms { get; set; }

        public int? TermsId { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? PromisedDate { get; set; }

        public int? CategoryId { get; set; }

        public string Category { get; set; }

        public int ShippingMethodId { get; set; }

        public string ShippingMethod { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public string ForeignCurrencyCode { get; set; }


        public IRptCurrency Currency
        {
            get; set;
        }

        public bool IsTransfer
        {
            get; set;
        }

        public int BusEventLineType
        {
            get; set;
        }

        #region Implementation of IRptPurchaseBillTransactionsValue

        /// <summary>
        /// Not linked to the decimal Amount, so setting one does not update the other. The same
        /// holds for PurchaseAmountValue and PurchaseAmount.
        /// </summary>
        public IAmount AmountValue { get; set; }

        public IAmount PurchaseAmountValue { get; set; }

        #endregion
    }
}
