/*
 * Holds one transaction line of a sales invoice report: ids, account, card, dates, payment
 * details, categorisation and currency. It is a serializable data object. The only logic is
 * Charges and Payments, which route Amount into one of two columns according to IsCharges.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptSalesInvoiceTransactions : IRptSalesInvoiceTransactions
    {
        public string InvoiceNo { set; get; }
        public IRptCardSummary Card { get; set; }
        public int Id { get; set; }
        public int BusEventId { get; set;}
        public int DrillDownId { get; set; }
        public int BusEventType { set; get; }
        public int? LineNumber { set; get; }
        public int AccountId { set; get; }
        public int CardId { get; set; }
        public int? TaxTransactionId { set; get; }
        public string EventId { set; get; }
        public string FilterEventId { set; get; }
        public int JournalType { set; get; }
        public string Source { set; get; }
        public DateTime DateOccurred { set; get; }
        public string Memo { set; get; }
        public int? AccountType { set; get; }
        public string AccountIdentifier { set; get; }
        public short? AccountChartLevel { set; get; }
        public IAmount Amount { set; get; }
        public IAmount InvoiceAmount { set; get; }
        public bool IsCharges { set; get; }
        /// <summary>
        /// Charges returns Amount.Value only when IsCharges is true and Amount is set; otherwise it
        /// returns null. Example: Amount 50 with IsCharges true gives Charges 50.
        /// </summary>
        public decimal? Charges
        {
            get
            {
                return IsCharges && Amount != null
                ? Amount.Value
                : (decimal?)null;
            }
        }
        /// <summary>
        /// Payments is the mirror of Charges, so a row with an Amount fills exactly one of the two
        /// columns, and both are null when Amount is null. Example: Amount 50 with IsCharges false
        /// gives Payments 50 and Charges null.
        /// </summary>
        public decimal? Payments
        {
            get
            {
                return !IsCharges && Amount != null
                    ? Amount.Value
                    : (decimal?)null;
            }
        }
        public string CustomerPONo { get; set; }
        public IRptAddresses BillingAddress { set; get; }
        public string AccountName { set; get; }
        public SaleReportStatus Status { get; set; }
        public string Terms { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? PromisedDate { get; set; }
        public int? CategoryId { get; set; }
        public string Category { get; set; }
        public int ReferralSourceId { get; set; }
        public string ReferralSource { get; set; }
        public int ShippingMethodId { get; set; }
        public string ShippingMethod { get; set; }
        public int? SalespersonId { get; set; }
        public string Salesperson { get; set; }
        public int? PaymentDetailsId { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentNotes { get; set; }
        public string CreditCardName { get; set; }
        public string CreditCardNumber { get; set; }
        public string AuthNoCode { get; set; }
        public string ChequeNo { get; set; } // Cheque Number 
        public string Bank { get; set; } // Bank Account Name in which the cheque has been issued 
        public string Branch { get; set; } // Branch of the bank being specified. 
        public string Drawer { get; set; } // Payer of the cheque.
        /// <summary>
        /// Currency is a plain string, separate from ForeignCurrencyId, ForeignCurrencyCode and the
        /// RptCurrency object. Nothing here keeps these in step.
        /// </summary>
        public string Currency { get; set; }
        public int? ForeignCurrencyId { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public IRptCurrency RptCurrency { get; set; }
        public int? ParentBusinessEventId { get; set; }
        public bool IsTransfer { get; set; }
        public int BusEventLineType { get; set; }
        public int? TermsId { get; set; }

        /// <summary>
        /// This property is internal, so only code in the same assembly can read or set it. It is
        /// not declared here with the public members.
        /// </summary>
        internal int SourceSaleOrderId { get; set; }
    }
}
