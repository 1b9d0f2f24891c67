/*
 * Holds the data that laser-cheque forms are filled from, as serializable objects whose public
 * get/set properties carry no behaviour beyond copying constructor arguments. The general,
 * payable, pay and refund cheque kinds each inherit the shared header of FrmLaserChequeSummary and
 * add their own fields. The payable, pay and refund kinds also hold a sequence of line objects,
 * typed through the line interfaces. A producer builds the header, sets the properties and assigns
 * the lines. Nothing here checks that lines agree with the header, sums amounts or requires any
 * order of assignment.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// Adds no members, so it exposes only the inherited summary fields under the IFrmLaserCheque
    /// interface.
    /// </summary>
    [Serializable]
    public class FrmLaserCheque : FrmLaserChequeSummary, IFrmLaserCheque
    {
    }

    [Serializable]
    public class FrmLaserChequePayable : FrmLaserChequeSummary, IFrmLaserChequePayable
    {
        /// <summary>
        /// Typed as the interface, so any IFrmLaserChequePayableLine implementation fits; it stays
        /// null until a caller assigns it.
        /// </summary>
        public IEnumerable<IFrmLaserChequePayableLine> LaserChequePayableLines { get; set; }
    }

    [Serializable]
    public class FrmLaserChequePayableLine : IFrmLaserChequePayableLine
    {
        /// <summary>
        /// Leaves every property at its default (null for strings and nullable values), so callers
        /// can fill the line with an object initializer instead.
        /// </summary>
        public FrmLaserChequePayableLine()
        {
        }
        /// <summary>
        /// Copies each argument to one property by position. Many neighbouring parameters share a
        /// type (decimal? or string), so swapping two of them still compiles and quietly puts a
        /// value in the wrong property. _purchase feeds PurchaseNo and _suppliers feeds
        /// SuppliersNo, and the integer identifier property is not set here.
        /// </summary>
        public FrmLaserChequePayableLine(decimal? _allocationAmount, string _category, DateTime? _invoiceDate, decimal? _invoiceDebitMemos, string _invoiceDebitMemosWithLabel, decimal? _invoiceDiscounts, string _invoiceDiscountsWithLabel, decimal? _invoicePayments, decimal? _invoiceTotalAmount, decimal? _invoiceTotalDebits, string _purchase, string _purchaseWithLabel, string _suppliers, string _suppliersWithLabel)
        {
            AllocationAmount = _allocationAmount;
            Category = _category;
            InvoiceDate = _invoiceDate;
            InvoiceDebitMemos = _invoiceDebitMemos;
            InvoiceDebitMemosWithLabel = _invoiceDebitMemosWithLabel;
            InvoiceDiscounts = _invoiceDiscounts;
            InvoiceDiscountsWithLabel = _invoiceDiscountsWithLabel;
            InvoicePayments = _invoicePayments;
            InvoiceTotalAmount = _invoiceTotalAmount;
            InvoiceTotalDebits = _invoiceTotalDebits;
            PurchaseNo = _purchase;
            PurchaseNoWithLabel = _purchaseWithLabel;
            SuppliersNo = _suppliers;
            SuppliersNoWithLabel = _suppliersWithLabel;
        }
        public decimal? AllocationAmount { get; set; }
        public string Category { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public decimal? InvoiceDebitMemos { get; set; }
        public string InvoiceDebitMemosWithLabel { get; set; }
        public decimal? InvoiceDiscounts { get; set; }
        public string InvoiceDiscountsWithLabel { get; set; }
        public decimal? InvoicePayments { get; set; }
        public decimal? InvoiceTotalAmount { get; set; }
        public decimal? InvoiceTotalDebits { get; set; }
        public string PurchaseNo { get; set; }
        public string PurchaseNoWithLabel { get; set; }
        public string SuppliersNo { get; set; }
        public string SuppliersNoWithLabel { get; set; }
        public int Id { get; set; }
    }

    [Serializable]
    public class FrmLaserChequePayCheque : FrmLaserChequeSummary, IFrmLaserChequePayCheque
    {
        /// <summary>
        /// Three numbered deposit slots, each an amount plus account name, account number and BSB.
        /// These flat properties and the BankAccount1 to BankAccount3 objects below are separate
        /// members, and this class does not keep them in step.
        /// </summary>
        public decimal? Account1Amount { get; set; }
        public string Account1BankAccountName { get; set; }
        public string Account1BankAccountNumber { get; set; }
        public string Account1BSBNumber { get; set; }
        public decimal? Account2Amount { get; set; }
        public string Account2BankAccountName { get; set; }
        public string Account2BankAccountNumber { get; set; }
        public string Account2BSBNumber { get; set; }
        public decimal? Account3Amount { get; set; }
        public string Account3BankAccountName { get; set; }
        public string Account3BankAccountNumber { get; set; }
        public string Account3BSBNumber { get; set; }
        /// <summary>
        /// CardId is an int and is a different member from the inherited string CardID, because C#
        /// names are case-sensitive; setting one leaves the other unchanged.
        /// </summary>
        public int CardId { get; set; }
        public decimal? AnnualSalary { get; set; }
        public string EmployeeName { get; set; }
        public string EmployeeSuperAnnuationMembership { get; set; }
        public string EmployerSuperAnnuationMembership { get; set; }
        public string EmploymentClassification { get; set; }
        public DateTime? EndingDate { get; set; }
        public int Frequency { get; set; }
        public decimal? GrossAmt { get; set; }
        /// <summary>
        /// HourlyRate, Frequency and PaymentMethod are non-nullable, unlike most amounts here, so
        /// an unset value reads as zero rather than null.
        /// </summary>
        public decimal HourlyRate { get; set; }
        public DateTime? PayPeriodFrom { get; set; }
        public int PaymentMethod { get; set; }
        public string StatementText { get; set; }
        public string SuperannuationFundName { get; set; }
        public IEnumerable<IFrmLaserChequePayChequeLine> LaserChequePayChequeLines { get; set; }
        /// <summary>
        /// The summary base has no Category, so this type and the refund type each declare their
        /// own.
        /// </summary>
        public string Category { get; set; }
        public IFrmBankAccount BankAccount1 { get; set; }
        public IFrmBankAccount BankAccount2 { get; set; }
        public IFrmBankAccount BankAccount3 { get; set; }
    }

    [Serializable]
    public class FrmLaserChequePayChequeLine : IFrmLaserChequePayChequeLine
    {
        public int? PayrollCategoryId { get; set; }
        public decimal? Amount { get; set; }
        public decimal? DeductionAmount { get; set; }
        public decimal? Hours { get; set; }
        public string PayrollCategory { get; set; }
        public decimal? Rate { get; set; }
        /// <summary>
        /// Type is a plain int, so its values are not checked against any set; ShowOnPayAdvice is a
        /// bool that reads false unless a producer sets it.
        /// </summary>
        public int Type { get; set; }
        public decimal? WagesAmount { get; set; }
        public decimal? YTDAmount { get; set; }
        public int Id { get; set; }
        public bool ShowOnPayAdvice { get; set; }
    }

    [Serializable]
    public class FrmLaserChequeRefund : FrmLaserChequeSummary, IFrmLaserChequeRefund
    {
        public string Category { get; set; }
        public IEnumerable<IFrmLaserChequeRefundLine> LaserChequeRefundLines { get; set; }
    }

    [Serializable]
    public class FrmLaserChequeRefundLine : IFrmLaserChequeRefundLine
    {
        /// <summary>
        /// This is the only constructor, and C# adds no parameterless one once a constructor is
        /// declared, so a refund line cannot be created without these three values.
        /// </summary>
        public FrmLaserChequeRefundLine(decimal? _allocationAmount, string _invoiceNo, DateTime? _invoiceDate)
        {
            AllocationAmount = _allocationAmount;
            InvoiceNo = _invoiceNo;
            InvoiceDate = _invoiceDate;
        }
        public decimal? AllocationAmount { get; set; }
        public string InvoiceNo { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public int Id { get; set; }
    }
}
