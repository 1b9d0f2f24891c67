/*
 * Holds one row of a customer sales comparison report, setting the overall TotalSalesValue beside
 * SelectedYearTotalSalesValue for the same customer. Id is fixed by the constructor and has a
 * private setter. Every other property is filled by assignment after construction.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptCustomerAnalyseSalesFYComparison : IRptCustomerAnalyseSalesFYComparison
    {
        public RptCustomerAnalyseSalesFYComparison(int id)
	    {
            Id = id;
	    }
        public int Id { get; private set; }
        public IRptCardSummary Card { get; set; }
        public IRptCurrency Currency { get; set; }
        /// <summary>
        /// Both dates are nullable and stay null unless the builder assigns them; nothing here
        /// supplies a fallback date.
        /// </summary>
        public DateTime? LastSalesDate { get; set; }
        public DateTime? LastPaymentDate { get; set; }
        public decimal AverageDaysToPay { get; set; }
        public IAmount TotalSalesValue { get; set; }
        public IAmount SelectedYearTotalSalesValue { get; set; }
        public IAmount HighestSalesAmountValue { get; set; }
        public IAmount HighestBalanceValue { get; set; }
    }
}
