/*
 * Exposes time-billing summaries to the presentation layer: activity, customer, activity log, and
 * completed or work-in-progress activity slips. It does this by forwarding each call to
 * PresentationTimeBillingRepository. Every method builds a fresh repository from the injected
 * CompanyFile, so no query state survives between calls and the company file is the only state the
 * methods share. The attributes register the class against IPresentationTimeBillingService both as
 * a profiled type and as an endpoint contract.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities.TimeBilling;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    [RegisterProfiledType(typeof(IPresentationTimeBillingService))]
    [EndpointContract(typeof(IPresentationTimeBillingService))]
    public class PresentationTimeBillingService : IPresentationTimeBillingService
    {
        /// <summary>
        /// The company file is stored without a check; every query and the Application property
        /// read it, so a null here only surfaces when a member is first used.
        /// </summary>
        public PresentationTimeBillingService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Read through CompanyFile on each access rather than cached, so it always reflects
        /// whatever application the company file currently reports.
        /// </summary>
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }

        public IEnumerable<IActivitySummary> GetActivitySummary()
        {
            return new PresentationTimeBillingRepository(CompanyFile).GetActivitySummary();
        }

        public IEnumerable<IActivitySummary> GetActivitySummaryByType(ActivityUnit ActivityType)
        {
            return new PresentationTimeBillingRepository(CompanyFile).GetActivitySummaryByType(ActivityType);
        }

        public IEnumerable<IActivitySlipSummary> GetCustomerSummary()
        {
            return new PresentationTimeBillingRepository(CompanyFile).GetCustomerSummary();
        }

        public IEnumerable<IActivityLogSummary> GetActivityLogSummary(int ProviderCardId, DateTime FromDate, DateTime ToDate)
        {
            return new PresentationTimeBillingRepository(CompanyFile).GetActivityLogSummary(ProviderCardId, FromDate, ToDate);
        }

        /// <summary>
        /// Same as calling the five-argument overload with allJobs and allEmployees both false, so
        /// only the given provider card and job arguments drive the filtering passed to the
        /// repository.
        /// </summary>
        public IEnumerable<IActivitySlipSummary> GetCompletedActivitySlipSummary(int customerId, int? providerCardId, int? jobId)
        {
            return new PresentationTimeBillingRepository(CompanyFile).GetCompletedActivitySlipSummary(customerId, providerCardId, jobId, false, false);
        }

        public IEnumerable<IActivitySlipSummary> GetCompletedActivitySlipSummary(int customerId, int? providerCardId, int? jobId, bool allJobs, bool allEmployees)
        {
            return new PresentationTimeBillingRepository(CompanyFile).GetCompletedActivitySlipSummary(customerId, providerCardId, jobId, allJobs, allEmployees);
        }

        /// <summary>
        /// Same as calling the five-argument overload with allJobs and allEmployees both false.
        /// </summary>
        public IEnumerable<IActivitySlipSummary> GetWorkProgActivitySlipSummary(int customerId, int? providerCardId, int? jobId)
        {
            return new PresentationTimeBillingRepository(CompanyFile).GetWorkProgActivitySlipSummary(customerId, providerCardId, jobId, false, false);
        }

        public IEnumerable<IActivitySlipSummary> GetWorkProgActivitySlipSummary(int customerId, int? providerCardId, int? jobId, bool allJobs, bool allEmployees)
        {
            return new PresentationTimeBillingRepository(CompanyFile).GetWorkProgActivitySlipSummary(customerId, providerCardId, jobId, allJobs, allEmployees);
        }
    }
}
