/*
 * Holds one supplier's purchase analysis row: the card, total purchases as both a decimal and an
 * IAmount, that supplier's share of the overall total, tax id and currency. Id is set only through
 * the constructor.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;
using VALNEVIK.Huxley.API.Core;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    [Serializable]
    public class RptSupplierAnalysePurchases : IRptSupplierAnalysePurchases
    {
		public RptSupplierAnalysePurchases(int id)
		{
			Id = id;
		}

		public int Id
		{
			get; 
			private set;
		}

		public IRptCardSummary Card
		{
			get;
			set;
		}

        public decimal TotalPurchases
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as a double while TotalPurchases is a decimal. The percentage is not computed
        /// here, so the code that fills the row must set it.
        /// </summary>
        public double PercentTotalPurchases
        {
            get;
            set;
        }

        public IRptCurrency Currency
        {
            get;
            set;
        }


        #region Implementation of IRptSupplierAnalysePurchasesValue

        public string TaxIdNumber
        {
            get; 
            set;
        }

        #endregion

        #region Implementation of IRptSupplierAnalysePurchasesValue
        /// <summary>
        /// Kept separate from the decimal TotalPurchases, and this class does not keep the two in
        /// step.
        /// </summary>
        public IAmount TotalPurchasesValue
        {
            get;
            set;
        }

        #endregion

    }
}
