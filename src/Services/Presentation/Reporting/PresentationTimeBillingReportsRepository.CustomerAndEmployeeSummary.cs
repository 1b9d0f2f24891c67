using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The customer and employee summaries and the unprocessed activity slips.
    /// </summary>
    public partial class PresentationTimeBillingReportsRepository
    {
        /// <summary>
        /// The activity summary (see GetActivitySummary) of the slips in the filters, subtotalled as
        /// asked, kept to the given customers (all when none are given) and to the customers whose
        /// custom lists hold the given values (a null or empty value takes any).
        /// </summary>
        internal IEnumerable<IRptTimeBillingSummary> GetCustomerSummary(DateTime fromDate, DateTime toDate, string fromId, string toId, decimal fromAmount, decimal toAmount,
            IEnumerable<int> activityId, IEnumerable<int> jobId, IEnumerable<int> cardId, SlipStatus activitySlipStatus, ActivityType activityType, SubtotalBy subTotalType,
            string notes, string customList1, string customList2, string customList3)
        {
            var customerIds = cardId?.ToList() ?? new List<int>();
            var filters = new RptTimeBillingFilters
            {
                FromDate = fromDate,
                ToDate = toDate,
                FromId = fromId,
                ToId = toId,
                FromAmount = fromAmount,
                ToAmount = toAmount,
                ActivityId = activityId?.ToList(),
                JobId = jobId?.ToList(),
                CardId = customerIds,
                ActivitySlipStatus = activitySlipStatus,
                ActivityType = activityType,
                SubTotalType = subTotalType,
                Notes = notes
            };

            return GetActivitySummary(filters)
                .Where(t => customerIds.Count == 0 || (t.CustomerDetails != null && customerIds.Contains(t.CustomerDetails.Id)))
                .Where(t => Matches(customList1, t.CustomerDetails?.CustomListNo1)
                            && Matches(customList2, t.CustomerDetails?.CustomListNo2)
                            && Matches(customList3, t.CustomerDetails?.CustomListNo3))
                .ToList();
        }

        /// <summary>
        /// The activity summary (see GetActivitySummary) of the slips in the filters, subtotalled as
        /// asked, kept to the given employees (all when none are given).
        /// </summary>
        internal IEnumerable<IRptTimeBillingSummary> GetEmployeeSummary(DateTime fromDate, DateTime toDate, IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter,
            IEnumerable<int> activityIdsToFilter, ActivityType activityType, decimal fromAmount, decimal toAmount, SlipStatus activitySlipStatus, string notes, string fromId,
            string toId, SubtotalBy subTotalType)
        {
            var employeeIds = cardIdsToFilter?.ToList() ?? new List<int>();
            var filters = new RptTimeBillingFilters
            {
                FromDate = fromDate,
                ToDate = toDate,
                FromId = fromId,
                ToId = toId,
                FromAmount = fromAmount,
                ToAmount = toAmount,
                ActivityId = activityIdsToFilter?.ToList(),
                JobId = jobIdsToFilter?.ToList(),
                CardId = employeeIds,
                ActivitySlipStatus = activitySlipStatus,
                ActivityType = activityType,
                SubTotalType = subTotalType,
                Notes = notes
            };

            return GetActivitySummary(filters)
                .Where(t => employeeIds.Count == 0 || (t.EmployeeDetails != null && employeeIds.Contains(t.EmployeeDetails.Id)))
                .ToList();
        }

        /// <summary>
        /// The activity slips dated from fromDate to toDate that are not processed: nothing of them
        /// is billed and they are on no paycheque.
        /// </summary>
        internal IEnumerable<IRptTimeBillingSummary> GetOtherTimeBillingReportsUnprocessedActivitySlips(DateTime fromDate, DateTime toDate)
        {
            return GetTimeBillingSummary(fromDate, toDate)
                .Where(t => t.BilledAmount == 0 && t.BilledNo == 0 && t.BilledHours == 0 && string.IsNullOrEmpty(t.PaychequeNo))
                .ToList();
        }

        private static bool Matches(string wanted, string value)
        {
            return string.IsNullOrEmpty(wanted) || string.Equals(wanted, value, StringComparison.OrdinalIgnoreCase);
        }
    }
}
