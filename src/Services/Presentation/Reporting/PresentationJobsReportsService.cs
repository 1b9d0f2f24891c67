/*
 * Exposes job report queries for one company file as a registered service endpoint. Every query
 * method builds a new PresentationJobsReportsRepository from the stored CompanyFile, hands it the
 * arguments unchanged and in declared order, and returns the repository's sequence as it is. The
 * only state is the CompanyFile given to the constructor, and nothing is cached between calls.
 */
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.Reporting;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using BusinessLayer.Framework.Core;
    using VALNEVIK.Huxley.ServiceModel;
    using Enums = VALNEVIK.Huxley.API.Enums;

    /// <summary>
    /// Registers the class as the implementation of IPresentationJobsReportsService for the default
    /// product code and compliance region, and marks the same interface as its endpoint contract.
    /// </summary>
    [RegisterProfiledTypeAttribute(typeof(IPresentationJobsReportsService), ProductCode.Default,
                    ComplianceRegion.Default)]
    [EndpointContractAttribute(typeof(IPresentationJobsReportsService))]
    public class PresentationJobsReportsService : IPresentationJobsReportsService
    {
        /// <summary>
        /// Reads through CompanyFile on every access, so it throws a NullReferenceException if the
        /// service was built with a null company file.
        /// </summary>
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Stores the company file without checking it, and every method as well as Application
        /// depends on it being non-null.
        /// </summary>
        public PresentationJobsReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        public IEnumerable<IRptJob> GetJobList()
        {
            // A new repository is created for each call, so no repository state carries over from
            // one report request to the next.
            return new PresentationJobsReportsRepository(CompanyFile).
                GetJobList();
        }

        public IEnumerable<IRptJobBudgetAnalysis> GetJobBudgetAnalysis(IEnumerable<int> jobList, bool isConsolidated)
        {
            // The job list and isConsolidated go through unchanged, and the repository alone
            // decides what they select.
            return new PresentationJobsReportsRepository(CompanyFile).
                GetJobBudgetAnalysis(jobList, isConsolidated);
        }

        public IEnumerable<IRptJobProfitAndLoss> GetJobProfitAndLoss(DateTime fromDate, DateTime toDate, int financialYearFilterType, 
            IEnumerable<int> jobList,
            bool isConsolidated,
            Enums.Period13Options option)
        {
            // Six arguments are passed by position in declared order; fromDate and toDate share a
            // type, so swapping them would still compile.
            return new PresentationJobsReportsRepository(CompanyFile).
                GetJobProfitAndLoss(fromDate, toDate, financialYearFilterType, jobList, isConsolidated, option);
        }

        /// <summary>
        /// For Job Activity Summary
        /// </summary>
        public IEnumerable<IRptJobActivitySummary> GetJobActivitySummary(DateTime fromDate, DateTime toDate
                                            , Enums.Period13Options option
                                            , bool includeBalanceSheetAccounts
                                            , IEnumerable<int> jobsFilter
                                            , IEnumerable<int> accountsFilter
                                            , int sourceJournal
                                            , decimal? amountFilterFrom
                                            , decimal? amountFilterTo
                                            , string idFilterFrom
                                            , string idFilterTo
                                            , string memoPayee
                                            , DateTime? sessionDateFrom
                                            , DateTime? sessionDateTo
                                            , IEnumerable<int> categoriesFilter
                                            , IEnumerable<int> cardsFilter
                                            , IEnumerable<int> linkedCustomerFilter
                                            , IEnumerable<int> currenciesFilter
                                            , IEnumerable<int> usersFilter)
        {
            // All nineteen arguments are passed by position in declared order. Seven are
            // IEnumerable<int> filters, two are DateTime?, two are decimal? and three are string,
            // so a reordering in either signature still compiles but quietly applies a filter to
            // the wrong field.
            return new PresentationJobsReportsRepository(CompanyFile).
                GetJobActivitySummary(fromDate, toDate, option, includeBalanceSheetAccounts, 
                                        jobsFilter, accountsFilter, sourceJournal,
                                        amountFilterFrom, amountFilterTo, idFilterFrom, idFilterTo, memoPayee,
                                        sessionDateFrom, sessionDateTo, categoriesFilter,
                                        cardsFilter, linkedCustomerFilter, currenciesFilter, usersFilter);
        }

        /// <summary>
        /// For Job Activity Detail
        /// </summary>
        public IEnumerable<IRptJobActivityDetail> GetJobActivityDetail(DateTime fromDate, DateTime toDate
                                            , Enums.Period13Options option
                                            , bool includeBalanceSheetAccounts
                                            , IEnumerable<int> jobsFilter
                                            , IEnumerable<int> accountsFilter
                                            , int sourceJournal
                                            , decimal? amountFilterFrom
                                            , decimal? amountFilterTo
                                            , string idFilterFrom
                                            , string idFilterTo
                                            , string memoPayee
                                            , DateTime? sessionDateFrom
                                            , DateTime? sessionDateTo
                                            , IEnumerable<int> categoriesFilter
                                            , IEnumerable<int> cardsFilter
                                            , IEnumerable<int> linkedCustomerFilter
                                            , IEnumerable<int> currenciesFilter
                                            , IEnumerable<int> usersFilter)
        {
            // Mirrors the nineteen parameters of GetJobActivitySummary and their forwarding order;
            // only the returned record type differs.
            return new PresentationJobsReportsRepository(CompanyFile).
                GetJobActivityDetail(fromDate, toDate, option, includeBalanceSheetAccounts,
                                        jobsFilter, accountsFilter, sourceJournal,
                                        amountFilterFrom, amountFilterTo, idFilterFrom, idFilterTo, memoPayee,
                                        sessionDateFrom, sessionDateTo, categoriesFilter,
                                        cardsFilter, linkedCustomerFilter, currenciesFilter, usersFilter);
        }

        public IEnumerable<IRptJobExceptionsCash> GetJobExceptionsCashList(DateTime fromDate, DateTime toDate, int transactionType, Enums.Period13Options option)
        {
            // transactionType and option are passed straight through, and the int is not checked
            // here.
            return new PresentationJobsReportsRepository(CompanyFile).
                GetJobExceptionsCashList(fromDate, toDate, transactionType, option);
        }

        public IEnumerable<IRptJobExceptionsInvoice> GetJobExceptionsInvoiceList(DateTime fromDate, DateTime toDate, int transactionType, SalePurchaseReportStatus status)
        {
            // Differs from the cash list by taking a SalePurchaseReportStatus in place of the
            // Period13Options value.
            return new PresentationJobsReportsRepository(CompanyFile).
                GetJobExceptionsInvoiceList(fromDate, toDate, transactionType, status);
        }

        public IEnumerable<IRptJobTransactions> GetJobTransactions(DateTime fromDate, 
            DateTime toDate, 
            int sourceJournal, 
            Enums.Period13Options p131Option, 
            bool isConsolidated, bool includeBSAccounts)
        {
            // The parameter named p131Option is the same Period13Options value the other methods
            // call option; the two booleans sit side by side, so callers must keep their order.
            return new PresentationJobsReportsRepository(CompanyFile).
                GetJobTransactions(fromDate, toDate, sourceJournal, p131Option, isConsolidated, includeBSAccounts);
        }

        public IEnumerable<IRptJobReimbursableExpenses> GetJobReimbursableExpenses()
        {
            // Takes no filters, so the repository alone decides which rows come back.
            return new PresentationJobsReportsRepository(CompanyFile).GetJobReimbursableExpenses();
        }
    }
}
