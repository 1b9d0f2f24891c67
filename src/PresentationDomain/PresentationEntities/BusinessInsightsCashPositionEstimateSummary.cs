/*
 * Serves both as the whole estimate and as one point of a series: Description and Value describe a
 * point, while the six series properties hold nested instances of the same interface. Nothing here
 * fills or checks the series, and none has a default, so each stays null until set.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The cash position estimate, or one month's point of one of its series.
    /// </summary>
    public class BusinessInsightsCashPositionEstimateSummary : IBusinessInsightsCashPositionEstimateSummary
    {
        public string Description { get; set; }

        public decimal Value { get; set; }

        public IEnumerable<IBusinessInsightsCashPositionEstimateSummary> RecurringIncome { get; set; }

        public IEnumerable<IBusinessInsightsCashPositionEstimateSummary> OutstandingInvoiceDue { get; set; }

        public IEnumerable<IBusinessInsightsCashPositionEstimateSummary> EstimatedPayroll { get; set; }

        public IEnumerable<IBusinessInsightsCashPositionEstimateSummary> RecurringExpenses { get; set; }

        public IEnumerable<IBusinessInsightsCashPositionEstimateSummary> OutstandingBillsDue { get; set; }

        /// <summary>
        /// NetCash is a settable series like the others, not computed from them here.
        /// </summary>
        public IEnumerable<IBusinessInsightsCashPositionEstimateSummary> NetCash { get; set; }
    }
}
