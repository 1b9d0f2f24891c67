/*
 * Holds one item's row in a report that splits sales, units sold and cost of sales across fixed
 * period buckets. It also carries running totals for each of the three measures.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptItemAnalyseSalesMultiPeriod : IRptItemAnalyseSalesMultiPeriod
    {
        public RptItemAnalyseSalesMultiPeriod(int id)
	    {
            Id = id;
            // The three arrays are allocated together with 12 zero-filled entries each, so the
            // same index lines up across sales, units and cost. Replacing one through its setter
            // can break that alignment.
            SalesPeriods = new decimal[12];
            SoldUnitsPeriods = new decimal[12];
            CostOfSalesPeriods = new decimal[12];
	    }
        public int Id { get; private set; }
        public IRptItemSummary ItemSummary { get; set; }
        public decimal TotalSales { get; set; }
        public decimal TotalCostOfSales { get; set; }
        public decimal TotalSoldUnits { get; set; }
        public decimal[] SalesPeriods { get; set; }
        public decimal[] SoldUnitsPeriods { get; set; }
        public decimal[] CostOfSalesPeriods { get; set; }
    }
}
