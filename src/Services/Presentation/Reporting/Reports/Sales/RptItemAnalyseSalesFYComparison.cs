/*
 * Holds one item's row in a year comparison report. It sets each overall figure beside its
 * SelectedYear counterpart: sales, cost of sales, units and gross profit. Id is fixed by the
 * constructor. The rest are settable decimals that default to 0, and nothing here computes one
 * figure from another.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptItemAnalyseSalesFYComparison : IRptItemAnalyseSalesFYComparison
    {
        public RptItemAnalyseSalesFYComparison(int id)
	    {
            Id = id;
	    }
        public int Id { get; private set; }
        public IRptItemDetail ItemDetail { get; set; }
        public IRptItemSummary ItemSummary { get; set; }
        public decimal TotalSales { get; set; }
        public decimal SelectedYearTotalSales { get; set; }
        public decimal CostOfSales { get; set; }
        public decimal SelectedYearCostOfSales { get; set; }
        public decimal TotalUnits { get; set; }
        public decimal SelectedYearTotalUnits { get; set; }
        public decimal GrossProfit { get; set; }
        public decimal SelectedYearGrossProfit { get; set; }
    }
}
