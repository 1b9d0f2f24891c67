/*
 * Models a customer statement: a summary with balances, ageing amounts, company and card details,
 * plus two sequences, invoice lines and activity lines. Each invoice line nests its own payment,
 * credit, refund and discount sub-lines, all of the one type FrmInvoicePaymentLines, so an
 * invoice's settlements sit under it rather than in one flat list. Activity lines form a separate
 * flat list with charge, tax, payment and balance-due columns. Nothing here computes totals or
 * ageing; every value, including Period1 to Period3, is filled in by the producer.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Card;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Statements
{
    [Serializable]
    public class FrmStatementsInvoiceSummary : IFrmStatementInvoiceSummary
    {
        /// <summary>
        /// Summary
        /// </summary>
        public Decimal CurrentBalance { get; set; }
        /// <summary>
        /// The statement dates are nullable, while CurrentBalance and DepositsBalance are plain
        /// decimals that read 0 when never set, so a zero balance and an unset one look the same.
        /// </summary>
        public DateTime? StatementFromDate { get; set; }
        public DateTime? StatementDate { get; set; }
        public IEnumerable<IFrmStmtsInvoiceLines> FrmStmtsInvoiceLines { get; set; }
        public IEnumerable<IFrmStatementActivityLines> ActivityLines { get; set; }
        /// <summary>
        /// The ageing labels are strings, separate from the Period1 to Period3 amounts below; no
        /// code here links a label to its amount.
        /// </summary>
        public string FirstAgeingPeriod { get; set; }
        public string SecondAgeingPeriod { get; set; }
        public string ThirdAgeingPeriod { get; set; }
        public string ABN { get; set; }
        public String ACN { get; set; }
        public String ABNBranch { get; set; }
        public String Barcode { get; set; }
        public String BillingAddress { get; set; }
        /// <summary>
        /// CardAddress1 is a structured address that sits beside the flat BillingAddress string,
        /// and neither is derived from the other.
        /// </summary>
        public IFrmCardAddress CardAddress1 { get; set; }
        public String CardID { get; set; }
        public String CompanyAddress { get; set; }
        public String CompanyEmail { get; set; }
        public String CompanyFax { get; set; }
        public String CompanyName { get; set; }
        public String CompanyPhone { get; set; }
        public String ContactName { get; set; }
        public String Country { get; set; }
        public String CurrencySymbol { get; set; }
        public String CurrencyCode { get; set; }
        public String CustomerReference { get; set; }
        public String CustSupplABN { get; set; }
        public String CustSupplBranch { get; set; }
        public String Email { get; set; }
        public String Fax { get; set; }
        public String NoteFromCard { get; set; }
        public String Page { get; set; }
        public String Phone1 { get; set; }
        public String Phone2 { get; set; }
        public String Phone3 { get; set; }
        public String SalesTaxNumber { get; set; }
        public String Salutation { get; set; }
        public String StatementRef { get; set; }
        public String WWW { get; set; }
        /// <summary>
        /// Current and Period1 to Period3 are nullable, so an ageing bucket can be null rather than
        /// zero. ExTotal, TaxSubTotal and IncTotal are stored values, not sums worked out here.
        /// </summary>
        public Decimal? Current { get; set; }
        public Decimal DepositsBalance { get; set; }
        public Decimal? ExTotal { get; set; }
        public Decimal? FinanceCharges { get; set; }
        public String FinanceChargesLabel { get; set; }
        public Decimal? IncTotal { get; set; }
        public Decimal? Period1 { get; set; }
        public Decimal? Period2 { get; set; }
        public Decimal? Period3 { get; set; }
        public String TaxIDNumber { get; set; }
        public Decimal? TaxSubTotal { get; set; }
        public int Id { get; set; }
    }

    [Serializable]
    public class FrmStatementsInvoiceLines : IFrmStmtsInvoiceLines
    {
        public String InvoicePO { get; set; }
        public Decimal? BalanceDue { get; set; }
        public Decimal? Applied { get; set; }
        public String ID { get; set; }
        /// <summary>
        /// The setter is internal, so only code in the same assembly can assign SaleId; elsewhere
        /// it is read-only and stays 0 unless set there.
        /// </summary>
        public int SaleId { get; internal set; }
        /// <summary>
        /// Header
        /// </summary>
        public String Invoice { get; set; }
        /// <summary>
        /// DueDate is a non-nullable DateTime, so a line that never sets it reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DueDate { get; set; }
        public VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common.IRptTerm Term { get; set; }
        /// <summary>
        /// Footer
        /// </summary>
        public Decimal? FinanceCharge { get; set; }
        /// <summary>
        /// These payment totals are stored apart from the PaymentLines, CreditLines, RefundLines
        /// and DiscountLines sequences, and nothing here recomputes one from the other.
        /// </summary>
        public Decimal? PaymentAllTypes { get; set; }
        public Decimal? PaymentCreditsApplied { get; set; }
        public Decimal? PaymentDiscountsApplied { get; set; }
        public Decimal? PaymentReceivedPayment { get; set; }
        /// <summary>
        /// Activity
        /// </summary>
        public String CustPO { get; set; }
        public DateTime? Date { get; set; }
        public Decimal? ExCharge { get; set; }
        public Decimal? IncCharges { get; set; }
        public String Memo { get; set; }
        public Decimal? Tax { get; set; }
        /// <summary>
        /// Payment lines
        /// </summary>
        public IEnumerable<IFrmInvoicePaymentLines> PaymentLines { get; set; }
        /// <summary>
        /// Credit lines
        /// </summary>
        public IEnumerable<IFrmInvoicePaymentLines> CreditLines { get; set; }
        /// <summary>
        /// Refund lines
        /// </summary>
        public IEnumerable<IFrmInvoicePaymentLines> RefundLines { get; set; }
        /// <summary>
        /// Discount lines
        /// </summary>
        public IEnumerable<IFrmInvoicePaymentLines> DiscountLines { get; set; }
        public int Id { get; set; }
    }

    [Serializable]
    public class FrmInvoicePaymentLines : IFrmInvoicePaymentLines
    {
        /// <summary>
        /// Date and Amount are non-nullable, so every payment sub-line has a date and an amount,
        /// defaulting to DateTime.MinValue and 0, while BalanceDue and FinanceCharge may be null.
        /// </summary>
        public DateTime Date { get; set; }
        public string Memo { get; set; }
        public decimal Amount { get; set; }
        public decimal? BalanceDue { get; set; }
        public decimal? FinanceCharge { get; set; }
        public String InvoicePO { get; set; }
        public int Id { get; set; }
    }
    [Serializable]
    public class FrmStatementActivityLines : IFrmStatementActivityLines
    {
        /// <summary>
        /// Activity lines spell these CustPONo and IncCharge, where invoice lines use CustPO and
        /// IncCharges, so mapping code must follow each spelling. Date is non-nullable here but
        /// nullable on invoice lines.
        /// </summary>
        public String CustPONo { get; set; }
        public Decimal? BalanceDue { get; set; }
        public DateTime Date { get; set; }
        public Decimal? ExCharge { get; set; }
        public Decimal? IncCharge { get; set; }
        public String Memo { get; set; }
        public Decimal? Payment { get; set; }
        public String StatementRef { get; set; }
        public Decimal? Tax { get; set; }
        public int Id { get; set; }
    }
}
