/*
 * Holds one supplier payment history row: the cheque details, the purchase the payment was applied
 * to, the amount applied and the balance left, year-to-date figures and currency. Each money
 * figure appears twice, once as a decimal and once as an IAmount, and the class keeps no link
 * between the two. Several dates and the year-to-date figures are nullable, so absent values stay
 * null instead of defaulting.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    [Serializable]
    public class RptSupplierPaymentHistory : IRptSupplierPaymentHistory
    {
		public IRptCardSummary Supplier
		{
			get;
			set;
		}

		public IRptCurrency Currency
		{
			get;
			set;
		}

		public int Id
		{
			get; 
			set;
		}

		public int PaymentEventId
		{
			get; 
			set;
		}

		public string ChequeNo
		{
			get;
			set;
		}

		public DateTime ChequeDate
		{
			get;
			set;
		}

		#region Implementation of IRptSupplierPaymentHistory

		public string PONo
		{
			get;
			set;
		}

		public DateTime? PurchaseDate
		{
			get;
			set;
		}

		public DateTime? SessionDate
		{
			get;
			set;
		}

		public string SupplierInvoiceNo
		{
			get;
			set;
		}

		public decimal PurchaseTotalAmount
		{
			get;
			set;
		}

		public decimal AmountApplied
		{
			get;
			set;
		}

		/// <summary>
		/// Stored, not calculated; nothing here checks that it equals PurchaseTotalAmount minus
		/// AmountApplied.
		/// </summary>
		public decimal BalanceDue
		{
			get;
			set;
		}

		public DateTime? ReconciledDate
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable decimal paired with YTDDisountsValue below. A null here does not make that
		/// IAmount null.
		/// </summary>
		public decimal? YTDDisounts
		{
			get;
			set;
		}

		public decimal? YTDDebits
		{
			get;
			set;
		}

		public int CategoryId
		{
			get;
			set;
		}

		public string Memo
		{
			get;
			set;
		}

		public string Payee
		{
			get;
			set;
		}

		public int UserId
		{
			get;
			set;
		}

		public int? ForeignCurrencyId
		{
			get;
			set;
		}

		public string ForeignCurrencyCode
		{
			get;
			set;
		}

		#endregion

		#region Implementation of IRptSupplierPaymentHistoryValue

		/// <summary>
		/// These IAmount members are set separately from the decimal members above.
		/// </summary>
		public IAmount PurchaseTotalAmountValue { get; set; }

		public IAmount AmountAppliedValue { get; set; }

		public IAmount BalanceDueValue { get; set; }

		public IAmount YTDDisountsValue { get; set; }

		public IAmount YTDDebitsValue { get; set; }

		#endregion
    }
}
