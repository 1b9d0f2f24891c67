/*
 * Declares the job reports. Most take a date range with a Period13Options value. The activity
 * reads take a long filter list: collections of keys, nullable amount and session-date bounds, and
 * identifier and memo strings. GetJobActivitySummary and GetJobActivityDetail take the same
 * parameters in the same order, so one filter set can be built and passed to either.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the job reports of a company file: job lists, budget analysis, profit and loss,
    /// activity, exceptions, transactions and reimbursable expenses.
    /// </summary>
    public interface IPresentationJobsReportsService : IService
    {
        IEnumerable<IRptJob> GetJobList();

        /// <summary>
        /// Takes no date range, only job keys and the consolidation flag.
        /// </summary>
        IEnumerable<IRptJobBudgetAnalysis> GetJobBudgetAnalysis(IEnumerable<int> jobList, bool isConsolidated);

        /// <summary>
        /// Its arguments follow the same order as GetCategoriesProfitAndLoss: range,
        /// financialYearFilterType, key list, isConsolidated, Period13Options.
        /// </summary>
        IEnumerable<IRptJobProfitAndLoss> GetJobProfitAndLoss(DateTime fromDate, DateTime toDate, int financialYearFilterType, IEnumerable<int> jobList, bool isConsolidated, Period13Options option);

        /// <summary>
        /// sourceJournal is a plain int here, unlike the nullable sourceJournal of the category
        /// ledger summary, so a value must be passed.
        /// </summary>
        IEnumerable<IRptJobActivitySummary> GetJobActivitySummary(DateTime fromDate, DateTime toDate, Period13Options option, bool includeBalanceSheetAccounts, IEnumerable<int> jobsFilter, IEnumerable<int> accountsFilter, int sourceJournal, decimal? amountFilterFrom, decimal? amountFilterTo, string idFilterFrom, string idFilterTo, string memoPayee, DateTime? sessionDateFrom, DateTime? sessionDateTo, IEnumerable<int> categoriesFilter, IEnumerable<int> cardsFilter, IEnumerable<int> linkedCustomerFilter, IEnumerable<int> currenciesFilter, IEnumerable<int> usersFilter);

        IEnumerable<IRptJobActivityDetail> GetJobActivityDetail(DateTime fromDate, DateTime toDate, Period13Options option, bool includeBalanceSheetAccounts, IEnumerable<int> jobsFilter, IEnumerable<int> accountsFilter, int sourceJournal, decimal? amountFilterFrom, decimal? amountFilterTo, string idFilterFrom, string idFilterTo, string memoPayee, DateTime? sessionDateFrom, DateTime? sessionDateTo, IEnumerable<int> categoriesFilter, IEnumerable<int> cardsFilter, IEnumerable<int> linkedCustomerFilter, IEnumerable<int> currenciesFilter, IEnumerable<int> usersFilter);

        IEnumerable<IRptJobExceptionsCash> GetJobExceptionsCashList(DateTime fromDate, DateTime toDate, int transactionType, Period13Options option);

        /// <summary>
        /// The invoice exceptions read takes a SalePurchaseReportStatus where the cash read takes a
        /// Period13Options value.
        /// </summary>
        IEnumerable<IRptJobExceptionsInvoice> GetJobExceptionsInvoiceList(DateTime fromDate, DateTime toDate, int transactionType, SalePurchaseReportStatus status);

        /// <summary>
        /// p131Option carries the Period13Options value. sourceJournal, isConsolidated and
        /// includeBSAccounts are passed alongside the date range.
        /// </summary>
        IEnumerable<IRptJobTransactions> GetJobTransactions(DateTime fromDate, DateTime toDate, int sourceJournal, Period13Options p131Option, bool isConsolidated, bool includeBSAccounts);

        /// <summary>
        /// Takes no arguments, so it reads across all jobs.
        /// </summary>
        IEnumerable<IRptJobReimbursableExpenses> GetJobReimbursableExpenses();
    }
}
