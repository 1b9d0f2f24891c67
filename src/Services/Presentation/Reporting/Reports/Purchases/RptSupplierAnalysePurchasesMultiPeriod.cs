/*
 * Holds one supplier's purchases split across periods, with the card, currency, a total and a
 * Periods array. The constructor fixes Id and allocates the array.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    [Serializable]
    public class RptSupplierAnalysePurchasesMultiPeriod : IRptSupplierAnalysePurchasesMultiPeriod
    {
        public RptSupplierAnalysePurchasesMultiPeriod(int id)
        {
            Id = id;
            // Twelve slots, each starting at zero and indexed 0 to 11. The public setter can swap
            // in a different array, so its length is not guaranteed.
            Periods = new decimal[12];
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

        /// <summary>
        /// Not summed from Periods here; the total and the array are filled separately.
        /// </summary>
        public decimal TotalPurchases
        {
            get; set;
        }

        public IRptCurrency Currency
        {
            get; 
            set;
        }

        public decimal[] Periods
        {
            get; 
            set;
        }

        #region Implementation of IRptSupplierAnalysePurchasesMultiPeriodValue

        public IAmount TotalPurchasesValue
        {
            get; set;
        }

        #endregion
    }
}
