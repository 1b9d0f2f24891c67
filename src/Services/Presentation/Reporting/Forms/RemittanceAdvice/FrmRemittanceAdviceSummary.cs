/*
 * Describes a remittance advice: a summary with company, payee, cheque number, date and amount,
 * plus a sequence of lines. Both summary and line hold a local amount, a parallel Foreign amount
 * and an optional ForeignCurrencyId. A line can be built empty, from the five local fields, or
 * with the seven-argument form that adds the foreign amount and currency id. Every other invoice
 * field on a line is filled through its setters.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.RemittanceAdvice
{
    [Serializable]
    public class FrmRemittanceAdviceSummary : IFrmRemittanceAdviceSummary
    {
        public String ABN { get; set; }
        public String ACN { get; set; }
        public String ABNBranch { get; set; }
        public Decimal? ChequeAmount { get; set; }
        /// <summary>
        /// ForeignCurrencyId and ChequeAmountForeign are independent nullable values; this class
        /// does not tie one to the other.
        /// </summary>
        public int? ForeignCurrencyId { get; set; }
        public Decimal? ChequeAmountForeign { get; set; }
        public String ChequeNumber { get; set; }
        public String CompanyAddress { get; set; }
        public String CompanyName { get; set; }
        public DateTime? Date { get; set; }
        public String Memo { get; set; }
        public String PageNo { get; set; }
        public String Payee { get; set; }
        public String SalesTaxNumber { get; set; }
        public String Category { get; set; }
        /// <summary>
        /// Unlike its siblings, this name starts lower-case, so anything that looks the property up
        /// by name must use this exact spelling.
        /// </summary>
        public IEnumerable<IFrmRemittanceAdviceLine> remittanceAdviceLine { get; set; }
        public int Id { get; set; }
    }

    [Serializable]
    public class FrmRemittanceAdviceLine : IFrmRemittanceAdviceLine
    {

        public FrmRemittanceAdviceLine()
        {

        }
        /// <summary>
        /// Sets only allocation amount, account name, account number, memo and currency code. The
        /// invoice fields, Category and the foreign values stay null.
        /// </summary>
        public FrmRemittanceAdviceLine(Decimal? _allocationAmount, String _accountName, String _accountNumber, String _allocationMemo,
                                        String _currencyCode)
        {
            AllocationAmount = _allocationAmount;
            AccountName = _accountName;
            AccountNumber = _accountNumber;
            AllocationMemo = _allocationMemo;
            CurrencyCode = _currencyCode;
        }
        /// <summary>
        /// Chains to the five-argument constructor first, so the local fields are set before the
        /// foreign amount and currency id. The foreign amount comes second and the currency id
        /// last. For example, (100m, 65m, "Rent", "6-1000", null, "NZD", 3) gives AllocationAmount
        /// 100, AllocationAmountForeign 65, CurrencyCode "NZD" and ForeignCurrencyId 3.
        /// </summary>
        public FrmRemittanceAdviceLine(Decimal? allocationAmount, Decimal? allocationAmountForeign, String accountName,
            String accountNumber, String allocationMemo, String currencyCode, int? foreignCurrencyId) : this(allocationAmount,
            accountName, accountNumber, allocationMemo, currencyCode)
        {
            AllocationAmountForeign = allocationAmountForeign;
            ForeignCurrencyId = foreignCurrencyId;
        }
        public Decimal? AllocationAmount { get; set; }
        public Decimal? AllocationAmountForeign { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public Decimal? InvoiceDebitMemos { get; set; }
        public Decimal? InvoiceDebitMemosForeign { get; set; }
        public Decimal? InvoiceDiscounts { get; set; }
        public Decimal? InvoiceDiscountsForeign { get; set; }
        public Decimal? InvoicePayments { get; set; }
        public Decimal? InvoicePaymentsForeign { get; set; }
        public Decimal? InvoiceTotalAmount { get; set; }
        public Decimal? InvoiceTotalAmountForeign { get; set; }
        public Decimal? InvoiceTotalDebits { get; set; }
        public Decimal? InvoiceTotalDebitsForeign { get; set; }
        public int? ForeignCurrencyId { get; set; }
        public String Purchase { get; set; }
        public String Suppliers { get; set; }
        public String Category { get; set; }
        public String AccountName { get; set; }
        public String AccountNumber { get; set; }
        public String AllocationMemo { get; set; }
        public String InvoiceNo { get; set; }
        public String CurrencyCode { get; set; }
        public int Id { get; set; }
    }
}
