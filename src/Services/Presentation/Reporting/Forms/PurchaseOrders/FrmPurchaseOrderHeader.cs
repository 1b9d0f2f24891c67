/*
 * Holds a purchase order form's printed header as serializable, unvalidated properties covering
 * company and card details, dates, currency, totals and tax lines. FrmProfessionalPurchaseOrder
 * and FrmServicePurchaseOrder derive from it and each add their own line sequence, so line data
 * lives only in those subclasses while the shared fields stay here. Many members repeat the
 * invoice header's names, but the two classes share no base type. A field added to one must
 * therefore be added to the other by hand if both forms need it.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Card;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders
{
    /// <summary>
    /// Runtime serialization reaches the interface-typed members, so the card addresses, Term and
    /// the tax lines must hold serializable objects when the header is serialized.
    /// </summary>
    [Serializable]
    public class FrmPurchaseOrderHeader : IFrmPurchaseOrderHeader
    {
        public string InvoiceNo { get; set; }
        public string ABN { get; set; }

        public string ACN { get; set; }

        public string ABNBranch { get; set; }

        /// <summary>
        /// Five fixed address slots rather than a collection, each independently nullable.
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

        public string Comment { get; set; }

        public string CustPONo { get; set; }

        public string Cust_SupplABN { get; set; }

        public string Cust_SupplABNBranch { get; set; }

        /// <summary>
        /// Dates are nullable, so an unset date reads as null rather than as DateTime.MinValue.
        /// </summary>
        public DateTime? Date { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? PromisedDate { get; set; }

        public string Email { get; set; }

        public string FaxNo { get; set; }

        public string ForeignCurrencyCode { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public decimal? ForeigntoLocalExchangeRate { get; set; }

        public decimal? LocaltoForeignExchangeRate { get; set; }

        public string Memo { get; set; }

        public string NotesFromCard { get; set; }

        public string PageNo { get; set; }

        public string PurchaseType { get; set; }

        public string SalesTaxNumber { get; set; }

        public DateTime? ShipDate { get; set; }

        public string ShipVia { get; set; }

        public string SupplyInvNumber { get; set; }

        public IRptTerm Term { get; set; }

        /// <summary>
        /// A non-nullable flag, so it reads false until it is explicitly set.
        /// </summary>
        public bool CardIsIndividual { get; set; }

        public decimal? Applied { get; set; }

        public decimal? AppliedForeign { get; set; }

        public decimal? Balance { get; set; }

        public decimal? BalanceForeign { get; set; }

        public string Category { get; set; }

        /// <summary>
        /// Each amount has a Foreign twin, and nothing here derives one from the other or from the
        /// exchange rates, so the filling code sets both.
        /// </summary>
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

        public decimal? TotalQty { get; set; }

        /// <summary>
        /// Null until assigned, so readers must handle a missing sequence as well as an empty one.
        /// </summary>
        public IEnumerable<IFrmPurchaseOrderTaxLine> TaxLines { get; set; }

        /// <summary>
        /// An ordinary non-nullable int that reads zero until set.
        /// </summary>
        public int Id { get; set; }
    }
}
