/*
 * Holds one row of a sales-by-activity analysis: an activity summary with its sales, cost of
 * sales, gross profit, percent margin and billed units.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptActivityAnalyseSales : IRptActivityAnalyseSales
	{
        /// <summary>
        /// Only Id is fixed here and cannot change later. Every other value stays at zero or null
        /// until a caller assigns it.
        /// </summary>
        public RptActivityAnalyseSales(int id)
        {
            this.Id = id;
        }

        public int Id { get; private set; }

        public IRptActivitySummary ActivitySummary { get; set; }

        public decimal TotalSales { get; set; }
		public decimal CostOfSales { get; set; }
		public decimal GrossProfit { get; set; }
		public decimal PercentMargin { get; set; }
		public decimal UnitsBillded { get; set; }

	}
}
