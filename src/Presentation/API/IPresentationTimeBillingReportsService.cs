/*
 * Every method returns a sequence of IRptTimeBillingSummary, except GetActivityList, which returns
 * IRptActivitySummary. GetActivitySummary, GetProductivitySummary and GetProductivityDetails take
 * their filters bundled in one IRptTimeBillingFilters. The others take them as separate
 * parameters: card, job and activity filters as sequences of int ids, and amount filters as a
 * decimal pair. The interface declares no state and no call order.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the time billing reports of a company file: activity slips by employee, customer, job and activity, and their totals.
    /// </summary>
    public interface IPresentationTimeBillingReportsService : IService
    {
        /// <summary>
        /// Takes no filter at all, not even a date range.
        /// </summary>
        IEnumerable<IRptActivitySummary> GetActivityList();

        IEnumerable<IRptTimeBillingSummary> GetTimeBillingSummary(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Its status filter is ActivityStatus, where the customer, employee and job reads take
        /// SlipStatus.
        /// </summary>
        IEnumerable<IRptTimeBillingSummary> GetActivityLogDetails(DateTime fromDate, DateTime toDate, IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter, IEnumerable<int> activityIdsToFilter, ActivityType activityType, decimal fromAmount, decimal toAmount, ActivityStatus activityStatus, string notes);

        IEnumerable<IRptTimeBillingSummary> GetActivitySummary(IRptTimeBillingFilters timeBillingFilters);

        /// <summary>
        /// Has the widest filter set: besides dates, amounts and id sequences, it takes a string id
        /// range, a SubtotalBy grouping, notes and three custom list values.
        /// </summary>
        IEnumerable<IRptTimeBillingSummary> GetCustomerSummary(DateTime fromDate, DateTime toDate, string fromId, string toId, decimal fromAmount, decimal toAmount, IEnumerable<int> activityId, IEnumerable<int> jobId, IEnumerable<int> cardId, SlipStatus activitySlipStatus, ActivityType activityType, SubtotalBy subTotalType, string notes, string customList1, string customList2, string customList3);

        /// <summary>
        /// Filters only by dates, amounts, slip status and activity type, with no card, job or
        /// activity ids.
        /// </summary>
        IEnumerable<IRptTimeBillingSummary> GetCustomerDetails(DateTime fromDate, DateTime toDate, decimal fromAmount, decimal toAmount, SlipStatus activitySlipStatus, ActivityType activityType);

        /// <summary>
        /// Takes the same filters as GetEmployeeDetails, plus a string id range and a SubtotalBy
        /// grouping.
        /// </summary>
        IEnumerable<IRptTimeBillingSummary> GetEmployeeSummary(DateTime fromDate, DateTime toDate, IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter, IEnumerable<int> activityIdsToFilter, ActivityType activityType, decimal fromAmount, decimal toAmount, SlipStatus activitySlipStatus, string notes, string fromId, string toId, SubtotalBy subTotalType);

        IEnumerable<IRptTimeBillingSummary> GetEmployeeDetails(DateTime fromDate, DateTime toDate, IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter, IEnumerable<int> activityIdsToFilter, ActivityType activityType, decimal fromAmount, decimal toAmount, SlipStatus activitySlipStatus, string notes);

        IEnumerable<IRptTimeBillingSummary> GetProductivitySummary(IRptTimeBillingFilters timeBillingFilters);

        IEnumerable<IRptTimeBillingSummary> GetProductivityDetails(IRptTimeBillingFilters timeBillingFilters);

        /// <summary>
        /// Filters by activity type only, without dates.
        /// </summary>
        IEnumerable<IRptTimeBillingSummary> GetOtherTimeBillingReportsActivitiesList(ActivityType activityType);

        IEnumerable<IRptTimeBillingSummary> GetOtherTimeBillingReportsUnprocessedActivitySlips(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptTimeBillingSummary> GetJobDetail(DateTime fromDate, DateTime toDate, IEnumerable<int> jobIds, SlipStatus activityStatus, ActivityType activityType);

        /// <summary>
        /// Takes the filters of GetJobDetail plus a SubtotalBy grouping.
        /// </summary>
        IEnumerable<IRptTimeBillingSummary> GetJobSummary(DateTime fromDate, DateTime toDate, IEnumerable<int> jobIds, SlipStatus activityStatus, ActivityType activityType, SubtotalBy subtotalBy);
    }
}
