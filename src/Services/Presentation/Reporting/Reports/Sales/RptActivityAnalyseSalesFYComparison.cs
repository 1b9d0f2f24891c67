/*
 * Holds one activity's sales figures for a financial-year comparison. It pairs all-time totals for
 * sales, units and gross profit with the same measures for a selected year.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptActivityAnalyseSalesFYComparison : IRptActivityAnalyseSalesFYComparison
	{
        /// <summary>
        /// Only Id is set here, and its private setter keeps it fixed. The decimal values default
        /// to zero and the summary to null until a caller fills them.
        /// </summary>
        public RptActivityAnalyseSalesFYComparison(int id)
        {
            this.Id = id;
        }

        public int Id { get; private set; }

        public IRptActivitySummary ActivitySummary { get; set; }

		/// <summary>
		/// All historical sales from activities
		/// </summary>
		public decimal TotalSales { get; set; }

		/// <summary>
		/// Sales only for the selected year
		/// </summary>
		public decimal SelectedYearTotalSales { get; set; }
		/// <summary>
		/// Each Total value here pairs with the SelectedYear value of the same measure, as the
		/// sales pair above does.
		/// </summary>
		public decimal TotalUnits { get; set; }
		public decimal SelectedYearTotalUnits { get; set; }
		public decimal GrossProfit { get; set; }
		public decimal SelectedYearGrossProfit { get; set; }
	}
}
