/*
 * Holds an invoice form's printed header as a plain serializable set of properties. The service
 * and time-billing invoice headers subclass it to add their own line sequences, and every header
 * field stays here. Almost every member is an unvalidated auto-property, so whatever the filling
 * code assigns, including null, reaches the form unchanged. Only the QR-code flag, the two values
 * read from Term and the interface view of Uid are computed, and each is worked out again on every
 * read rather than stored.
 */
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Card;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices
{
    /// <summary>
    /// The type is marked for runtime serialization, so any object assigned to an interface-typed
    /// property must itself be serializable when the header is serialized. That covers the card
    /// addresses, Term, Card and the tax-line sequence.
    /// </summary>
    [Serializable]
    public class FrmInvoiceHeader : IFrmInvoiceHeader, IUidable
    {
        public int Id { get; set; }

        public Guid Uid { get; set; }

        public string OnlineInvoiceUrl { get; set; }

        public byte[] OnlineInvoiceQRCode { get; set; }

        /// <summary>
        /// Tests only for null, so a zero-length array still reports true; assign null rather than
        /// an empty array when there is no code.
        /// </summary>
        public bool HasOnlineInvoiceQRCode => OnlineInvoiceQRCode != null;

        public string BillerCode { get; set; }

        public string CRN { get; set; }

        public string InvoicePONo { get; set; }

        public string ABN { get; set; }

        public string ACN { get; set; }

        public string ABNBranch { get; set; }

        public short BASGSTFreq { get; set; }

        /// <summary>
        /// Five fixed address slots rather than a collection, each of which may be left null.
        /// </summary>
        public IFrmCardAddress CardAddress1 { get; set; }

        public IFrmCardAddress CardAddress2 { get; set; }

        public IFrmCardAddress CardAddress3 { get; set; }

        public IFrmCardAddress CardAddress4 { get; set; }

        public IFrmCardAddress CardAddress5 { get; set; }

        public string ShipToAddress { get; set; }

        public string CardCustomField1 { get; set; }

        public string CardCustomField2 { get; set; }

        public string CardCustomField3 { get; set; }

        public string CardCustomList1 { get; set; }

        public string CardCustomList2 { get; set; }

        public string CardCustomList3 { get; set; }

        public string CardID { get; set; }

        public string CardName { get; set; }

        public string CompanyAddress { get; set; }

        public string CompanyEmail { get; set; }

        public string CompanyFax { get; set; }

        public string CompanyName { get; set; }

        public string CompanyPhone { get; set; }

        public string ContactName { get; set; }

        public string InvoiceNo { get; set; }

        public string InvoiceType { get; set; }

        public DateTime? Date { get; set; }

        public DateTime? ShipDate { get; set; }

        public string CustPONo { get; set; }

        public string Cust_SupplABN { get; set; }

        public string Cust_SupplABNBranch { get; set; }

        public string Comment { get; set; }

        public string SalesTaxNumber { get; set; }

        public string NotesFromCard { get; set; }

        public IRptTerm Term { get; set; }

        /// <summary>
        /// Null whenever Term is null; otherwise Term.PaymentType narrowed to short by an explicit
        /// cast.
        /// </summary>
        public short? Col => (short?)Term?.PaymentType;

        /// <summary>
        /// Reads the same Term.PaymentType through the same cast as Col, so the two always return
        /// equal values.
        /// </summary>
        public short? Ppd => (short?)Term?.PaymentType;

        public string ShipVia { get; set; }

        public decimal? TotalQty_Units { get; set; }

        public decimal? TotalInvQty_Units { get; set; }

        public string ChequeNumber { get; set; }

        public DateTime? DueDate { get; set; }

        public string Memo { get; set; }

        public string NameonCard { get; set; }

        public string PageNo { get; set; }

        public string PaymentMethod { get; set; }

        public string PaymentNotes { get; set; }

        public string Salesperson { get; set; }

        public string CardNumber { get; set; }

        public string ReferralSource { get; set; }

        public string CurrencySymbol { get; set; }

        /// <summary>
        /// Most amounts here come in pairs with a Foreign twin, and nothing in this class keeps a
        /// pair consistent with the exchange rates, so the filling code must set both.
        /// </summary>
        public decimal? Applied { get; set; }

        public decimal? AppliedForeign { get; set; }

        public decimal? Balance { get; set; }

        public decimal? BalanceForeign { get; set; }

        public string Category { get; set; }

        public decimal? ExFreight { get; set; }

        public decimal? ExFreightForeign { get; set; }

        public decimal? ExSubtotal { get; set; }

        public decimal? ExSubtotalForeign { get; set; }

        public decimal? ExSubtotalFreight { get; set; }

        public decimal? ExSubtotalFreightForeign { get; set; }

        public decimal? FreightTax { get; set; }

        public decimal? FreightTaxForeign { get; set; }

        public decimal? IncFreight { get; set; }

        public decimal? IncFreightForeign { get; set; }

        public decimal? IncSubtotal { get; set; }

        public decimal? IncSubtotalForeign { get; set; }

        public string OriginalAmountInEnglish { get; set; }

        public decimal? Tax { get; set; }

        public decimal? TaxForeign { get; set; }

        public string TaxCodeFreight { get; set; }

        public string TaxIDNumber { get; set; }

        public decimal? TaxSubtotal { get; set; }

        public decimal? TaxSubtotalForeign { get; set; }

        public decimal? Total { get; set; }

        public decimal? TotalForeign { get; set; }

        /// <summary>
        /// The two rates are stored independently; nothing here checks that one is the reciprocal
        /// of the other.
        /// </summary>
        public decimal? ForeigntoLocalExchangeRate { get; set; }

        public decimal? LocaltoForeignExchangeRate { get; set; }

        public string Customerreference { get; set; }

        public string Barcode { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public string ForeignCurrencyCode { get; set; }

        /// <summary>
        /// Null until assigned, so code reading the tax breakdown must handle a missing sequence as
        /// well as an empty one.
        /// </summary>
        public IEnumerable<IFrmInvoiceTaxLine> InvoiceTaxLines { get; set; }

        public IRptCardSummary Card { get; set; }

        /// <summary>
        /// Explicit interface member that lifts Uid to Guid? for IUidable callers; because Guid is
        /// a value type, the result is never null, even when Uid is Guid.Empty.
        /// </summary>
        Guid? IUidable.Uid => Uid;
    }
}
