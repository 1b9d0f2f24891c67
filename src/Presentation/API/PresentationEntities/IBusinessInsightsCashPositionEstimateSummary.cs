using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The cash position estimate of the next three months: one series a figure, a point a month; a point is itself a summary with a label and a value.
    /// </summary>
    public interface IBusinessInsightsCashPositionEstimateSummary : IBusinessInsightsGraphableSummary
    {
        IEnumerable<IBusinessInsightsCashPositionEstimateSummary> RecurringIncome { get; }

        IEnumerable<IBusinessInsightsCashPositionEstimateSummary> OutstandingInvoiceDue { get; }

        IEnumerable<IBusinessInsightsCashPositionEstimateSummary> EstimatedPayroll { get; }

        IEnumerable<IBusinessInsightsCashPositionEstimateSummary> RecurringExpenses { get; }

        IEnumerable<IBusinessInsightsCashPositionEstimateSummary> OutstandingBillsDue { get; }

        /// <summary>The closing cash position of each month.</summary>
        IEnumerable<IBusinessInsightsCashPositionEstimateSummary> NetCash { get; }
    }
}
