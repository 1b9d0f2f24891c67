/*
 * Holds one item's row in a sales analysis report, with Id fixed by the constructor and both the
 * item detail and item summary attached. All figures are plain settable decimals.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.BusinessLayer.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptItemAnalyseSales : IRptItemAnalyseSales
    {
        public RptItemAnalyseSales(int id)
	    {
            Id = id;
	    }
        public int Id { get; private set; }
        public IRptItemDetail ItemDetail { get; set; }
        public IRptItemSummary ItemSummary { get; set; }
        public decimal TotalSales { get; set; }
        public decimal CostOfSales { get; set; }
        public decimal GrossProfit { get; set; }
        /// <summary>
        /// GrossProfit, PercentMargin and AverageCost are stored values, not computed from
        /// TotalSales, CostOfSales or UnitSold here, so the builder must keep them consistent.
        /// </summary>
        public decimal PercentMargin { get; set; }
        public decimal UnitSold { get; set; }
        public decimal AverageCost { get; set; }
    }
}
