/*
 * Holds one activity's sales for a multi-period report. It keeps totals for sales, cost of sales
 * and sold units, plus a per-period array for each of those three measures.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
    public class RptActivityAnalyseSalesMultiPeriod : IRptActivityAnalyseSalesMultiPeriod
	{
        public RptActivityAnalyseSalesMultiPeriod(int id)
        {
            this.Id = id;
            // Each array starts with exactly 12 zeroed slots, so indexes 0 to 11 can be written
            // without a null check. The public setters still let a caller replace an array with
            // one of another length.
            this.SalesPeriods = new decimal[12];
            this.SoldUnitsPeriods = new decimal[12];
            this.CostOfSalesPeriods = new decimal[12];
        }

        public int Id { get; private set; }

        public IRptActivitySummary ActivitySummary { get; set; }

        /// <summary>
        /// The totals are set on their own and are not summed from the period arrays here.
        /// </summary>
        public decimal TotalSales { get; set; }
		public decimal TotalCostOfSales { get; set; }
		public decimal TotalSoldUnits { get; set; }
		
        public decimal[] SalesPeriods { get; set; }
		public decimal[] SoldUnitsPeriods { get; set; }
		public decimal[] CostOfSalesPeriods { get; set; }
	}
}
