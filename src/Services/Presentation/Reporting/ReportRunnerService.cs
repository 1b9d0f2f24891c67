/*
 * Builds reports on request. Each Get method constructs a report from its date range and flags,
 * has it run itself against data contexts for the injected company file, and returns the report.
 * Contexts are handed over as factory methods, so when to open them is left to the report. The
 * company file given to the constructor is the only state the methods share.
 */
using System;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    [RegisterProfiledType(typeof (IReportRunnerService), ProductCode.CommonLedger, ComplianceRegion.NotApplicable)]
    [EndpointContract(typeof (IReportRunnerService))]
    public class ReportRunnerService : IReportRunnerService
    {
        public ReportRunnerService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        public IGSTReport GetGSTReport(DateTime fromDate, DateTime toDate, bool include13Period, bool isAccrual)
        {
            var report = new GSTReport.GSTReport(fromDate, toDate, include13Period, isAccrual);
            report.RunReport(CreateEfFlatDataContext);
            return report;
        }

        public IAccountTransactionsReport GetAccountTransactionsReport(DateTime fromDate, DateTime toDate, bool include13Period, bool isAccrual, bool iUseSimplifiedTaxSystem, DateTime? dateOfEnteringSimplifiedTaxSystem)
        {
            var report = new AccountTransactions.AccountTransactionsReport(fromDate, toDate, include13Period, isAccrual, iUseSimplifiedTaxSystem, dateOfEnteringSimplifiedTaxSystem);
            // Unlike the other two reports, this one gets both the full and the flat context
            // factory.
            report.RunReport(CreateEfDataContext, CreateEfFlatDataContext);
            return report;
        }

        public IPayrollCategoriesReport GetPayrollCategoriesReport(DateTime fromDate, DateTime toDate)
        {
            var report = new PayrollCategories.PayrollCategoriesReport(fromDate, toDate);
            report.RunReport(CreateEfFlatDataContext);
            return report;
        }

        public IApplication Application => CompanyFile.Application;
        /// <summary>
        /// Set only in the constructor, so every context factory below works against the same
        /// company file.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Each call asks DataContextFactory for a flat context bound to CompanyFile.
        /// </summary>
        private IEFFlatPresentationContext CreateEfFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        private IEFPresentationContext CreateEfDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }
    }
}
