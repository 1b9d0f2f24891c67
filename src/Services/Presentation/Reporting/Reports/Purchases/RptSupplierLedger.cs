/*
 * Represents one supplier ledger line for reporting: date, source, purchase and supplier invoice
 * numbers, memo, debit and credit amounts, a transaction amount, a running balance and the card's
 * opening balance. It is a serializable record with no arithmetic of its own. Any balance
 * calculation belongs to the code that fills it, which must supply consistent values.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    [Serializable]
    public class RptSupplierLedger : IRptSupplierLedger
    {
        #region Implementation of IRptSupplierLedger

        public int Id
        {
            get;
            set;
        }

        public IRptCardSummary Card
        {
            get;
            set;
        }

        public DateTime DateOccurred
        {
            get;
            set;
        }

        public string Source
        {
            get;
            set;
        }

        public string PurchaseNo
        {
            get;
            set;
        }

        public string Memo
        {
            get;
            set;
        }

        /// <summary>
        /// Debit and credit are separate fields, and this class does not derive TransactionAmount
        /// from them.
        /// </summary>
        public decimal DebitAmount
        {
            get;
            set;
        }

        public decimal CreditAmount
        {
            get;
            set;
        }

        public decimal TransactionAmount
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as given; it is not built from CardOpeningBalance and earlier lines.
        /// </summary>
        public decimal Balance
        {
            get;
            set;
        }

        public decimal CardOpeningBalance
        {
            get;
            set;
        }

        public decimal PurchaseAmount
        {
            get;
            set;
        }

        /// <summary>
        /// A flag only; nothing here changes other fields based on it.
        /// </summary>
        public bool IsHistoricalPurchase
        {
            get;
            set;
        }

	    public string SupplierInvNo { get; set; }
	    public IRptCurrency Currency { get; set; }
	    #endregion
    }
}
