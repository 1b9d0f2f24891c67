/*
 * Holds one item's purchase analysis across periods: overall totals plus two parallel arrays, one
 * for purchase amounts and one for units bought. The constructor fixes the read-only Id and
 * allocates both arrays.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
    [Serializable]                                  
    public class RptItemAnalysePurchasesMultiPeriod : IRptItemAnalysePurchasesMultiPeriod
    {
        public RptItemAnalysePurchasesMultiPeriod(int id)
        {
            Id = id;
            // Both arrays start with twelve zero-valued slots, indexed 0 to 11. The public setters
            // can replace them with arrays of any length, so readers should not assume twelve.
            PurchasesPeriods = new decimal[12];
            UnitsBoughtPeriods = new decimal[12];
        }

        public int Id
        {
            get;
            private set;
        }

        public IRptItemSummary ItemSummary
        {
            get;
            set;
        }

        /// <summary>
        /// Stored separately from PurchasesPeriods; nothing here keeps it equal to the sum of the
        /// array.
        /// </summary>
        public decimal TotalPurchases
        {
            get; 
            set;
        }

        public decimal TotalUnitsBought
        {
            get;
            set;
        }

        public decimal[] PurchasesPeriods
        {
            get; 
            set;
        }

        public decimal[] UnitsBoughtPeriods
        {
            get; 
            set;
        }
    }
}
