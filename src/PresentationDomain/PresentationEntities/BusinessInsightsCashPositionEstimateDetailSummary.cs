using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// One month of the cash position estimate.
    /// </summary>
    public class BusinessInsightsCashPositionEstimateDetailSummary : IBusinessInsightsCashPositionEstimateDetailSummary
    {
        public int MonthID { get; set; }

        public decimal OpeningCashPosition { get; set; }

        public decimal OutstandingInvoicesDue { get; set; }

        public decimal RecurringIncome { get; set; }

        public decimal OutstandingBillsDue { get; set; }

        public decimal RecurringExpenses { get; set; }

        public decimal Payroll { get; set; }

        public decimal ClosingCashPosition => OpeningCashPosition + OutstandingInvoicesDue + RecurringIncome - OutstandingBillsDue - RecurringExpenses - Payroll;

        /// <summary>The short name of this month, counted from the month of fromDate (e.g. "Mar").</summary>
        public string MonthShortDescription(DateTime fromDate)
        {
            return fromDate.AddMonths(MonthID).ToString("MMM");
        }
    }
}
