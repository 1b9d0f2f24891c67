/*
 * Holds one customer payment or sale record for a sales report. It covers the customer and
 * salesperson cards, receipt and invoice numbers, and the sale, tax, paid, freight and
 * credit-limit amounts. It also carries status and type, billing address, terms, dates, discount,
 * shipping and payment details, and currency. Nothing is derived: the constructor sets nothing,
 * and every value comes from the caller.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;	
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptSalesCustomerPayment : IRptSalesCustomerPayment
	{
        public RptSalesCustomerPayment()
        {
        }

		public int Id { get; set; }
		public IRptCardSummary Card { get; set; }
		public IRptCardSummary SalePerson { get; set; }
		public int RecordID { get; set; }
		public string ReceiptNo { get; set; }
		public DateTime DateOccurred { get; set; }
		public string Memo { get; set; }
		public IAmount SaleAmount { get; set; }
		public IAmount Tax { get; set; }
		public IAmount AmountPaid { get; set; }
		public string ReferenceForCard { get; set; }
		public SaleReportStatus Status { get; set; }
		public SaleReportType Type { get; set; }
		public IRptAddresses BillingAddress { get; set; }
		public string Notes { get; set; }
		/// <summary>
		/// Terms is display text here, whereas the sale detail carries a term id and a term object.
		/// </summary>
		public string Terms { get; set; }
		public IAmount CreditLimit { get; set; }
		/// <summary>
		/// VolumeDiscount is a double while the other numbers are decimal or IAmount. Using it in
		/// decimal arithmetic needs an explicit conversion.
		/// </summary>
		public double VolumeDiscount { get; set; }
		public string TaxID { get; set; }
		public IAmount Freight { get; set; }
		public string SalesLayout { get; set; }
		public DateTime? PromisedDate { get; set; }
		public DateTime? DueDate { get; set; }
		public string Comments { get; set; }
		public string ShipVia { get; set; }
		/// <summary>
		/// The discount is held as two nullable decimals, a plain one and a Foreign one, instead of
		/// as an IAmount like the other amounts.
		/// </summary>
		public decimal? DiscountAmount { get; set; }
		public decimal? DiscountAmountForeign { get; set; }
		public string PaymentMethod { get; set; }
		public string PaymentNotes { get; set; }
		public string CreditCardName { get; set; }
		public string CreditCardNo { get; set; }
		public string AuthCode { get; set; }
		public string ChequeNo { get; set; }
		public string BSB { get; set; }
		public string AccountNo { get; set; }
		public string AccountName { get; set; }
		public string InvoiceNo { get; set; }
		public IRptCurrency Currency { get; set; }
	}
}
