/*
 * Holds one row of a customer ledger report: the customer card, date, source, invoice number and
 * memo, the debit, credit, transaction and balance amounts, the card's opening balance, a sale
 * amount, a historical-sale flag and the currency.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptCustomerLedger : IRptCustomerLedger
	{
        /// <summary>
        /// Sets nothing, so every value, Id included, starts at its default until a caller fills
        /// it.
        /// </summary>
        public RptCustomerLedger()
        {            
        }
        
        public int Id { get; set; }
		public IRptCardSummary Card { get; set; }
		public DateTime DateOccurred{ get; set; }
        public string Source { get; set; }
		public string InvoiceNo { get; set; }
		public string Memo { get; set; }
		public decimal DebitAmount { get; set; }
		public decimal CreditAmount { get; set; }
		public decimal TransactionAmount { get; set; }
		public decimal Balance { get; set; }
		public decimal CardOpeningBalance { get; set; }
		public decimal SaleAmount { get; set; }
		public bool IsHistoricalSale { get; set; }
		public IRptCurrency Currency {get; set;}
		
	}
}
