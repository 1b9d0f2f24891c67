/*
 * Carries the data a receipt form prints: a summary with company, payor, card fields, payment
 * method and amounts, plus a sequence of allocation lines. The properties are plain get/set with
 * no validation. AmountReceived is not computed from the lines' AllocationAmount values, so
 * whoever fills these objects keeps the two consistent.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Receipts;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Receipts
{
    [Serializable]
    public class FrmReceiptsSummary : IFrmReceiptsSummary
    {
        public String ABN { get; set; }
        public String ACN { get; set; }
        public String Addr2Country { get; set; }
        public String Addr3Country { get; set; }
        public String Addr4Country { get; set; }
        public String Addr5Country { get; set; }
        public String AmountInEnglish { get; set; }
        public String AmountInNumeric { get; set; }
        public Decimal? AmountReceived { get; set; }
        public String CardCustomField1 { get; set; }
        public String CardCustomField2 { get; set; }
        public String CardCustomField3 { get; set; }
        public String CardCustomList1 { get; set; }
        public String CardCustomList2 { get; set; }
        public String CardCustomList3 { get; set; }
        public String CardID { get; set; }
        public String CompanyAddress { get; set; }
        public String CompanyName { get; set; }
        public String ContactName { get; set; }
        public String Country { get; set; }
        public DateTime? Date { get; set; }
        public String IDNumber { get; set; }
        public String Memo { get; set; }
        /// <summary>
        /// This class spells these NotesFromCard and SaleTaxNumber, while the cheque summary uses
        /// NoteFromCard and SalesTaxNumber, so mapping code must use each class's own spelling.
        /// </summary>
        public String NotesFromCard { get; set; }
        public String PaymentMethod { get; set; }
        public String PaymentMethodNumber { get; set; }
        public String Payor { get; set; }
        public String SaleTaxNumber { get; set; }
        public IEnumerable<IFrmReceiptsLines> ReceiptsLines { get; set; }
        public int Id { get; set; }
    }
    [Serializable]
    public class FrmReceiptsLines : IFrmReceiptsLines
    {
        /// <summary>
        /// Lets lines be built with object initializers, alongside the four-argument form.
        /// </summary>
        public FrmReceiptsLines()
        {

        }

        /// <summary>
        /// Positional constructor in which the two strings Invoice_Acc and InvoiceDate_AccName
        /// share a type and are easy to swap. CurrencySymbol is not a parameter and stays null
        /// unless set afterwards.
        /// </summary>
        public FrmReceiptsLines(Decimal? _AllocationAmount, String _Invoice_Acc, String _InvoiceDate_AccName, Decimal? _OriginalAmount)
        {
            AllocationAmount = _AllocationAmount;
            Invoice_Acc = _Invoice_Acc;
            InvoiceDate_AccName = _InvoiceDate_AccName;
            OriginalAmount = _OriginalAmount;
        }
        public Decimal? AllocationAmount { get; set; }
        public String InvoiceDate_AccName { get; set; }
        public String Invoice_Acc { get; set; }
        public Decimal? OriginalAmount { get; set; }
        public String CurrencySymbol { get; set; }
        public int Id { get; set; }
    }
}
