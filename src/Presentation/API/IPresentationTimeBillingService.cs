/*
 * Each method returns a sequence of summaries: IActivitySummary for activities,
 * IActivityLogSummary for one provider card's log between two dates, and IActivitySlipSummary for
 * customers and for completed or work-in-progress slips.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.TimeBilling;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the time billing of a company file: activities, activity slips to bill and the activity log.
    /// </summary>
    public interface IPresentationTimeBillingService : IService
    {
        IEnumerable<IActivitySummary> GetActivitySummary();

        /// <summary>
        /// Filters by an ActivityUnit value, though its parameter is named ActivityType.
        /// </summary>
        IEnumerable<IActivitySummary> GetActivitySummaryByType(ActivityUnit ActivityType);

        IEnumerable<IActivitySlipSummary> GetCustomerSummary();

        IEnumerable<IActivityLogSummary> GetActivityLogSummary(int ProviderCardId, DateTime FromDate, DateTime ToDate);

        IEnumerable<IActivitySlipSummary> GetCompletedActivitySlipSummary(int customerId, int? providerCardId, int? jobId);

        /// <summary>
        /// The two overloads differ by the allJobs and allEmployees flags; providerCardId and jobId
        /// may be null in both.
        /// </summary>
        IEnumerable<IActivitySlipSummary> GetCompletedActivitySlipSummary(int customerId, int? providerCardId, int? jobId, bool allJobs, bool allEmployees);

        IEnumerable<IActivitySlipSummary> GetWorkProgActivitySlipSummary(int customerId, int? providerCardId, int? jobId);

        /// <summary>
        /// Mirrors the GetCompletedActivitySlipSummary overloads, with the same parameters.
        /// </summary>
        IEnumerable<IActivitySlipSummary> GetWorkProgActivitySlipSummary(int customerId, int? providerCardId, int? jobId, bool allJobs, bool allEmployees);
    }
}
