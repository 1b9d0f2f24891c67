/*
 * Exposes the SBE cash reports through an endpoint registered for IPresentationSBEReportsService.
 * It holds the company file it is constructed with and creates a new
 * PresentationSBEReportsRepository on that file for every report request, and that repository does
 * the work.
 */
using System;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer.Framework;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.SBE;
using VALNEVIK.Huxley.Services;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    [RegisterProfiledType(typeof(IPresentationSBEReportsService))]
    [EndpointContract(typeof(IPresentationSBEReportsService))]
    public class PresentationSBEReportsService : IPresentationSBEReportsService
    {
        public PresentationSBEReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        public IApplication Application
        {
            // Read through CompanyFile on each access instead of being stored separately.
            get { return CompanyFile.Application; }
        }

        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        public IEnumerable<IRptAccountTransactionCash> GetAccountTransactionCash(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            // Building a new repository per call means no repository state carries over between
            // requests.
            var reportingLog = new PresentationSBEReportsRepository(CompanyFile);

            // The repository's concrete rows are returned as the interface element type.
            return reportingLog.GetAccountTransactionCash(fromDate, toDate, option);
        }
        public IEnumerable<IRptProfitAndLossAccrual> GetProfitAndLossCash(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            // Same per-call repository pattern as the transaction report; any null from the
            // repository is passed straight to the caller.
            var reportingLog = new PresentationSBEReportsRepository(CompanyFile);

            return reportingLog.GetProfitAndLossCash(fromDate, toDate, option);
        }
    }
}
