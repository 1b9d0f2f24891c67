/*
 * Serves time billing report data for one company file by forwarding each call to a
 * PresentationTimeBillingReportsRepository. The private Repository property builds a new
 * repository over CompanyFile on every read, so each report call gets its own instance. Nothing is
 * shared between calls except the company file. Methods either forward their filter arguments by
 * position or hand over an IRptTimeBillingFilters object. They return the repository's sequences
 * without converting them.
 */
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Registered under IPresentationTimeBillingReportsService with ProductCode.All and
    /// ComplianceRegion.All, and also marked as that interface's endpoint contract.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationTimeBillingReportsService), ProductCode.All, ComplianceRegion.All)]
    [EndpointContract(typeof(IPresentationTimeBillingReportsService))]
    public class PresentationTimeBillingReportsService : IPresentationTimeBillingReportsService
    {
        /// <summary>
        /// The company file is not checked for null; Application dereferences it directly and
        /// Repository passes it to every new repository.
        /// </summary>
        public PresentationTimeBillingReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Takes no filters.
        /// </summary>
        public IEnumerable<IRptActivitySummary> GetActivityList()
        {
            return Repository.GetActivityList();
        }

        /// <summary>
        /// Passes null as the repository's third argument, so no extra filter is given for this
        /// summary.
        /// </summary>
        public IEnumerable<IRptTimeBillingSummary> GetTimeBillingSummary(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetTimeBillingSummary(fromDate, toDate, null);
        }

        /// <summary>
        /// All ten filters are forwarded in declaration order. The two amounts are both decimal and
        /// the three id lists are all IEnumerable&lt;int&gt;, so a swapped argument still compiles
        /// and filters on the wrong field.
        /// </summary>
        public IEnumerable<IRptTimeBillingSummary> GetActivityLogDetails(DateTime fromDate, DateTime toDate, IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter, IEnumerable<int> activityIdsToFilter, ActivityType activityType, decimal fromAmount, decimal toAmount, ActivityStatus activityStatus, string notes)
        {
            return Repository.GetActivityLogDetails(fromDate, toDate, cardIdsToFilter, jobIdsToFilter, activityIdsToFilter, activityType, fromAmount, toAmount, activityStatus, notes);
        }

        /// <summary>
        /// Hands over the whole filter object; which of its values apply is decided by the
        /// repository.
        /// </summary>
        public IEnumerable<IRptTimeBillingSummary> GetActivitySummary(IRptTimeBillingFilters timeBillingFilters)
        {
            return Repository.GetActivitySummary(timeBillingFilters);
        }

        /// <summary>
        /// The order here differs from GetEmployeeSummary: fromId and toId come right after the
        /// dates, and notes plus the three customList strings come last. With six string
        /// parameters, each position must stay matched to the repository call.
        /// </summary>
        public IEnumerable<IRptTimeBillingSummary> GetCustomerSummary(DateTime fromDate, DateTime toDate, string fromId, string toId, decimal fromAmount, decimal toAmount,
            IEnumerable<int> activityId, IEnumerable<int> jobId, IEnumerable<int> cardId, SlipStatus activitySlipStatus, ActivityType activityType, SubtotalBy subTotalType,
            string notes, string customList1, string customList2, string customList3)
        {
            return Repository.GetCustomerSummary(fromDate, toDate, fromId, toId, fromAmount, toAmount, activityId, jobId, cardId, activitySlipStatus, activityType, subTotalType, notes,
                customList1, customList2, customList3);
        }

        public IEnumerable<IRptTimeBillingSummary> GetCustomerDetails(DateTime fromDate, DateTime toDate, decimal fromAmount, decimal toAmount, SlipStatus activitySlipStatus, ActivityType activityType)
        {
            return Repository.GetCustomerDetails(fromDate, toDate, fromAmount, toAmount, activitySlipStatus, activityType);
        }

        /// <summary>
        /// Here notes, fromId and toId follow the slip status, and subTotalType comes last.
        /// </summary>
        public IEnumerable<IRptTimeBillingSummary> GetEmployeeSummary(DateTime fromDate, DateTime toDate, IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter, IEnumerable<int> activityIdsToFilter, ActivityType activityType, decimal fromAmount, decimal toAmount, SlipStatus activitySlipStatus, string notes, string fromId, string toId, SubtotalBy subTotalType)
        {
            return Repository.GetEmployeeSummary(fromDate, toDate, cardIdsToFilter, jobIdsToFilter, activityIdsToFilter, activityType, fromAmount, toAmount, activitySlipStatus, notes, fromId, toId, subTotalType);
        }

        public IEnumerable<IRptTimeBillingSummary> GetEmployeeDetails(DateTime fromDate, DateTime toDate, IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter, IEnumerable<int> activityIdsToFilter, ActivityType activityType, decimal fromAmount, decimal toAmount, SlipStatus activitySlipStatus, string notes)
        {
            return Repository.GetEmployeeDetails(fromDate, toDate, cardIdsToFilter, jobIdsToFilter, activityIdsToFilter, activityType, fromAmount, toAmount, activitySlipStatus, notes);
        }

        public IEnumerable<IRptTimeBillingSummary> GetProductivitySummary(IRptTimeBillingFilters timeBillingFilters)
        {
            return Repository.GetProductivitySummary(timeBillingFilters);
        }

        public IEnumerable<IRptTimeBillingSummary> GetProductivityDetails(IRptTimeBillingFilters timeBillingFilters)
        {
            return Repository.GetProductivityDetails(timeBillingFilters);
        }

        public IEnumerable<IRptTimeBillingSummary> GetOtherTimeBillingReportsActivitiesList(ActivityType activityType)
        {
            return Repository.GetOtherTimeBillingReportsActivitiesList(activityType);
        }

        public IEnumerable<IRptTimeBillingSummary> GetOtherTimeBillingReportsUnprocessedActivitySlips(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetOtherTimeBillingReportsUnprocessedActivitySlips(fromDate, toDate);
        }

        /// <summary>
        /// The job reports filter on a SlipStatus value, while GetActivityLogDetails takes an
        /// ActivityStatus.
        /// </summary>
        public IEnumerable<IRptTimeBillingSummary> GetJobDetail(DateTime fromDate, DateTime toDate, IEnumerable<int> jobIds, SlipStatus activityStatus, ActivityType activityType)
        {
            return Repository.GetJobDetail(fromDate, toDate, jobIds, activityStatus, activityType);
        }

        public IEnumerable<IRptTimeBillingSummary> GetJobSummary(DateTime fromDate, DateTime toDate, IEnumerable<int> jobIds, SlipStatus activityStatus, ActivityType activityType, SubtotalBy subtotalBy)
        {
            return Repository.GetJobSummary(fromDate, toDate, jobIds, activityStatus, activityType, subtotalBy);
        }

        /// <summary>
        /// Returns a new repository on every read, so a method that read Repository twice would
        /// work with two separate instances.
        /// </summary>
        private PresentationTimeBillingReportsRepository Repository
        {
            get { return new PresentationTimeBillingReportsRepository(CompanyFile); }
        }
    }
}
