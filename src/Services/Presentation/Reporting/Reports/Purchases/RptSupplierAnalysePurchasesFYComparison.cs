/*
 * Holds one supplier row comparing purchase totals across years: an overall total and a
 * selected-year total, each stored as a decimal and as an IAmount, plus the card and currency. Id
 * is set only through the constructor.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
	[Serializable]
    public class RptSupplierAnalysePurchasesFYComparison : IRptSupplierAnalysePurchasesFYComparison
	{
		public RptSupplierAnalysePurchasesFYComparison(int id)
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

        public IRptCurrency Currency
        {
            get; set; 
        }

        /// <summary>
        /// The decimal and IAmount versions of both totals are separate properties, and nothing
        /// here keeps them equal.
        /// </summary>
        public decimal SelectedYearTotalPurchases { get; set; }

        public IAmount TotalPurchasesValue { get; set; }
        public IAmount SelectedYearTotalPurchasesValue { get; set; }
    }
}
