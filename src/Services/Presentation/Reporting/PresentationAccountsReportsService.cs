/*
 * Serves accounting report queries for one company file. Most methods pass their dates, period-13
 * option and other arguments unchanged to a repository and return what it gives back. The only
 * state is the company file handed to the constructor. Every call builds a fresh repository from
 * it, either through the Repository property or, for the future-dated, deposit, inventory-value
 * and prepaid exception reports, by constructing the exception-reports repository directly. No
 * call order is required and this class keeps no results between calls.
 */
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.API.Services.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Jobs;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The attributes name IPresentationAccountsReportsService as the contract this class fulfils,
    /// and the registration also carries ProductCode.Industry and ComplianceRegion.Global.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationAccountsReportsService), ProductCode.Industry, ComplianceRegion.Global)]
    [EndpointContract(typeof(IPresentationAccountsReportsService))]
    public class PresentationAccountsReportsService : IPresentationAccountsReportsService
    {
        /// <summary>
        /// The company file is stored as given, with no null check. Application dereferences it on
        /// every read, and each repository built later receives it.
        /// </summary>
        public PresentationAccountsReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Reads through CompanyFile on each access rather than keeping its own copy, so it
        /// reflects whatever Application the company file currently returns.
        /// </summary>
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        /// <summary>
        /// Set only in the constructor; the private setter stops outside callers from swapping the
        /// company file that every repository is built from.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Returns the repository's sequence as it is, without ToListWithCheck. The general ledger
        /// summary, trial balance and account history methods below do the same. The overload
        /// taking asAt and a period-13 option forwards both to the matching repository overload.
        /// </summary>
        public IEnumerable<IRptAccountSummary> GetAccountList()
        {
            return Repository.GetAccountList();
        }

        public IEnumerable<IRptAccountSummary> GetAccountList(DateTime asAt, Period13Options is13Period)
        {
            return Repository.GetAccountList(asAt, is13Period);
        }

        public IEnumerable<IRptGeneralLedgerSummary> GetGeneralLedgerSummary(DateTime from, DateTime to, Period13Options option)
        {
            return Repository.GetGeneralLedgerSummary(from, to, option);
        }

        public IEnumerable<IRptTrialBalance> GetTrialBalance(DateTime asAt, Period13Options period13Option)
        {
            return Repository.GetTrialBalance(asAt, period13Option);
        }

        public IEnumerable<IRptAccountHistory> GetAccountHistoryList()
        {
            return Repository.GetAccountHistoryList();
        }

        /// <summary>
        /// Every list method from here on passes the repository result through ToListWithCheck
        /// before returning it, instead of handing back the repository's sequence directly.
        /// </summary>
        public IEnumerable<IRptJobsHistory> GetJobsHistoryList()
        {
            return Repository.GetJobsHistoryList().ToListWithCheck();
        }

        /// <summary>
        /// jobIds is a single string handed to the repository unchanged; this method neither parses
        /// nor validates it.
        /// </summary>
        public IEnumerable<IRptJobsBudgetHistory> GetJobsBudgetHistoryList(string jobIds)
        {
            return Repository.GetJobsBudgetHistoryList(jobIds).ToListWithCheck();
        }

        /// <summary>
        /// Uses the exception-reports repository instead of the Repository property; a new instance
        /// is built for this call alone and dropped afterwards.
        /// </summary>
        public IEnumerable<IRptExceptionsFutureDatedTransactions> GetExceptionsFutureDatedTransactions(DateTime asAt, Period13Options option)
        {
            return new PresentationAccountsExceptionReportsRepository(CompanyFile).
                GetExceptionsFutureDatedTransactions(asAt, option).ToListWithCheck();
        }

        public IEnumerable<IRptExceptionsPayablesReconciliation> GetExceptionsPayablesReconciliationList(DateTime asAt, Period13Options period13Option)
        {
            return Repository.GetExceptionsPayablesReconciliationList(asAt, period13Option).ToListWithCheck();
        }

        /// <summary>
        /// Returns one header object rather than a list, so ToListWithCheck is not applied. It
        /// takes the same asAt and period13Option arguments as the payables list method above.
        /// </summary>
        public IRptExceptionsPayablesReconciliationParent GetExceptionsPayablesReconciliationParentHeader(DateTime asAt, Period13Options period13Option)
        {
            return Repository.GetExceptionsPayablesReconciliationParentHeader(asAt, period13Option);
        }

        public IEnumerable<IRptExceptionsReceivablesReconciliation> GetExceptionsReceivablesReconciliationList(DateTime asAt, Period13Options period13Option)
        {
            return Repository.GetExceptionsReceivablesReconciliationList(asAt, period13Option).ToListWithCheck();
        }

        public IRptExceptionsReceivablesReconciliationParent GetExceptionsReceivablesReconciliationParentHeader(DateTime asAt, Period13Options period13Option)
        {
            return Repository.GetExceptionsReceivablesReconciliationParentHeader(asAt, period13Option);
        }

        /// <summary>
        /// Takes only a date range with no period-13 option, and like the other exception reports
        /// not reached through Repository, it constructs its own repository instance.
        /// </summary>
        public IEnumerable<IRptExceptionsDepositTransactions> GetExceptionsDepositTransactions(DateTime fromDate, DateTime toDate)
        {
            return new PresentationAccountsExceptionReportsRepository(CompanyFile).
                GetExceptionsDepositTransactions(fromDate, toDate).ToListWithCheck();
        }

        public IEnumerable<IRptExceptionsTaxCodeReconciliation> GetExceptionsTaxCodeReconciliationViewModels(DateTime fromDate, DateTime toDate, Period13Options period13Option)
        {
            return Repository.GetExceptionsTaxCodeReconciliationViewModels(fromDate, toDate, period13Option).ToListWithCheck();
        }

        public IEnumerable<IRptPayrollLiabilitiesReconciliation> GetExceptionsPayrollLiabilitiesReconciliation(DateTime toDate, Period13Options period13Option)
        {
            return Repository.GetExceptionsPayrollLiabilitiesReconciliation(toDate, period13Option).ToListWithCheck();
        }

        public IEnumerable<IRptExceptionsInventoryValueReconciliation> GetExceptionsInventoryValueReconciliationViewModels(DateTime asAt, Period13Options period13Option)
        {
            return new PresentationAccountsExceptionReportsRepository(CompanyFile).
                GetExceptionsInventoryValueReconciliationViewModels(asAt, period13Option).ToListWithCheck();
        }

        /// <summary>
        /// accountRecordId may be null and is passed through as is; how a null value is treated is
        /// left entirely to the exception-reports repository.
        /// </summary>
        public IRptExceptionsInventoryValueReconciliationParent GetExceptionsInventoryValueReconciliationParentHeader(int? accountRecordId, DateTime asAt, Period13Options option)
        {
            return new PresentationAccountsExceptionReportsRepository(CompanyFile).
                GetExceptionsInventoryValueReconciliationParentHeader(accountRecordId, asAt, option);
        }

        /// <summary>
        /// txnType is an int forwarded unchanged along with the date range; no range check is made
        /// here.
        /// </summary>
        public IEnumerable<IRptExceptionsPrepaidTransactions> GetExceptionsPrepaidTransactions(DateTime fromDate, DateTime toDate, int txnType)
        {
            return new PresentationAccountsExceptionReportsRepository(CompanyFile).
                GetExceptionsPrepaidTransactions(fromDate, toDate, txnType).ToListWithCheck();
        }

        public IEnumerable<IRptBalanceSheet> GetBalanceSheetList(DateTime asAt, Period13Options option)
        {
            return Repository.GetBalanceSheetList(asAt, option).ToListWithCheck();
        }

        public IEnumerable<IRptBalanceSheet> GetBalanceSheetCashList(DateTime asAt, Period13Options option)
        {
            return Repository.GetBalanceSheetCashList(asAt, option).ToListWithCheck();
        }

        public IEnumerable<IRptBalanceSheetMultiPeriodSpreadsheet> GetBalanceSheetMultiPeriodSpreadsheetList(DateTime from, DateTime to)
        {
            return Repository.GetBalanceSheetMultiPeriodSpreadsheetList(to).ToListWithCheck();
        }

        public IEnumerable<IRptBalanceSheetMultiPeriodBudgetSpreadsheet> GetBalanceSheetMultiPeriodBudgetSpreadsheetList(DateTime asAt)
        {
            return Repository.GetBalanceSheetMultiPeriodBudgetSpreadsheetList(asAt).ToListWithCheck();
        }

        public IEnumerable<IRptBalanceSheetLastYearAnalysis> GetBalanceSheetLastYearAnalysis(DateTime asAt, Period13Options period13Option)
        {
            return Repository.GetBalanceSheetLastYearAnalysis(asAt, period13Option).ToListWithCheck();
        }

        public IEnumerable<IRptBalanceSheetBudgetAnalysis> GetBalanceSheetBudgetAnalysisList(DateTime asAt, Period13Options period13Option)
        {
            return Repository.GetBalanceSheetBudgetAnalysisList(asAt, period13Option).ToListWithCheck();
        }

        public IEnumerable<IRptProfitAndLossLastYearAnalysis> GetProfitAndLossLastYearAnalysisList(DateTime from, DateTime to, Period13Options option)
        {
            return Repository.GetProfitAndLossLastYearAnalysisList(from, to, option).ToListWithCheck();
        }

        public IEnumerable<IRptProfitAndLossBudget> GetProfitAndLossBudgetList(DateTime from, DateTime to)
        {
            return Repository.GetProfitAndLossBudgetList(from, to).ToListWithCheck();
        }

        public IEnumerable<IRptProfitAndLossYearToDate> GetProfitAndLossYearToDateList(DateTime from, DateTime to, Period13Options option)
        {
            return Repository.GetProfitAndLossYearToDateList(from, to, option).ToListWithCheck();
        }

        public IEnumerable<IRptProfitAndLossLastYear> GetProfitAndLossLastYearList(DateTime @from, DateTime to, Period13Options option)
        {
            return Repository.GetProfitAndLossLastYearList(from, to, option).ToListWithCheck();
        }

        public IEnumerable<IRptProfitAndLossPercentSalesAnalysis> GetProfitAndLossPercentSalesAnalysisList(DateTime from, DateTime to, Period13Options option)
        {
            return Repository.GetProfitAndLossPercentSalesAnalysisList(from, to, option).ToListWithCheck();
        }

        public IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> GetProfitAndLossMultiPeriodSpreadsheetList(DateTime from, DateTime to)
        {
            return Repository.GetProfitAndLossMultiPeriodSpreadsheetList(from, to).ToListWithCheck();
        }

        /// <summary>
        /// Both cash-movement methods return the profit and loss multi-period spreadsheet row type,
        /// so callers read accrual and cash results through the same row interface.
        /// </summary>
        public IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> GetCashMovementMultiPeriodAccrualList(DateTime from, DateTime to, Period13Options options)
        {
            return Repository.GetCashMovementMultiPeriodAccrualList(from, to, options).ToListWithCheck();
        }

        public IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> GetCashMovementMultiPeriodCashList(DateTime from, DateTime to, Period13Options options)
        {
            return Repository.GetCashMovementMultiPeriodCashList(from, to, options).ToListWithCheck();
        }

        public IEnumerable<IRptProfitAndLossMultiPeriodBudgetSpreadsheet> GetProfitAndLossMultiPeriodBudgetSpreadsheetList(DateTime asAt)
        {
            return Repository.GetProfitAndLossMultiPeriodBudgetSpreadsheetList(asAt).ToListWithCheck();
        }

        /// <summary>
        /// Even a single session id yields a sequence, which goes through ToListWithCheck like the
        /// other lists.
        /// </summary>
        public IEnumerable<IRptSession> GetSession(int sessionId)
        {
            return Repository.GetSession(sessionId).ToListWithCheck();
        }


        /// <summary>
        /// Builds a new PresentationAccountsReportsRepository on every read, so each report method
        /// works with its own instance and no repository is shared or reused across calls.
        /// </summary>
        private PresentationAccountsReportsRepository Repository
        {
            get { return new PresentationAccountsReportsRepository(CompanyFile); }
        }
    }
}
