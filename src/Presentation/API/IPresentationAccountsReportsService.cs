/*
 * Declares the account report queries, and each one returns report row interfaces from the
 * Reporting namespaces. Most queries bounded by a date or a date range also take a Period13Options
 * value. Three reconciliation reports come as pairs: a list method returns the rows, and a
 * ParentHeader method takes the same as-at date and option and returns a single header object.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Jobs;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the account reports of a company file: the account lists, balance sheets, profit and loss statements, trial balance, histories and the exception reports.
    /// </summary>
    public interface IPresentationAccountsReportsService : IService
    {
        /// <summary>
        /// This overload takes no date. The other overload takes an as-at date and a
        /// Period13Options value.
        /// </summary>
        IEnumerable<IRptAccountSummary> GetAccountList();

        IEnumerable<IRptAccountSummary> GetAccountList(DateTime asAt, Period13Options is13Period);

        IEnumerable<IRptGeneralLedgerSummary> GetGeneralLedgerSummary(DateTime from, DateTime to, Period13Options option);

        IEnumerable<IRptTrialBalance> GetTrialBalance(DateTime asAt, Period13Options period13Option);

        IEnumerable<IRptAccountHistory> GetAccountHistoryList();

        IEnumerable<IRptJobsHistory> GetJobsHistoryList();

        /// <summary>
        /// Takes the job ids as one string rather than as a collection of ints.
        /// </summary>
        IEnumerable<IRptJobsBudgetHistory> GetJobsBudgetHistoryList(string jobIds);

        IEnumerable<IRptExceptionsFutureDatedTransactions> GetExceptionsFutureDatedTransactions(DateTime asAt, Period13Options option);

        IEnumerable<IRptExceptionsPayablesReconciliation> GetExceptionsPayablesReconciliationList(DateTime asAt, Period13Options period13Option);

        /// <summary>
        /// Returns one header object rather than a sequence, built from the same arguments as
        /// GetExceptionsPayablesReconciliationList.
        /// </summary>
        IRptExceptionsPayablesReconciliationParent GetExceptionsPayablesReconciliationParentHeader(DateTime asAt, Period13Options period13Option);

        IEnumerable<IRptExceptionsReceivablesReconciliation> GetExceptionsReceivablesReconciliationList(DateTime asAt, Period13Options period13Option);

        IRptExceptionsReceivablesReconciliationParent GetExceptionsReceivablesReconciliationParentHeader(DateTime asAt, Period13Options period13Option);

        IEnumerable<IRptExceptionsDepositTransactions> GetExceptionsDepositTransactions(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptExceptionsTaxCodeReconciliation> GetExceptionsTaxCodeReconciliationViewModels(DateTime fromDate, DateTime toDate, Period13Options period13Option);

        IEnumerable<IRptPayrollLiabilitiesReconciliation> GetExceptionsPayrollLiabilitiesReconciliation(DateTime toDate, Period13Options period13Option);

        IEnumerable<IRptExceptionsInventoryValueReconciliation> GetExceptionsInventoryValueReconciliationViewModels(DateTime asAt, Period13Options period13Option);

        /// <summary>
        /// Unlike the other header methods, this one also takes a nullable account record id
        /// alongside the as-at date and option.
        /// </summary>
        IRptExceptionsInventoryValueReconciliationParent GetExceptionsInventoryValueReconciliationParentHeader(int? accountRecordId, DateTime asAt, Period13Options option);

        /// <summary>
        /// Selects prepaid transactions by a date range and a plain int transaction type, with no
        /// Period13Options.
        /// </summary>
        IEnumerable<IRptExceptionsPrepaidTransactions> GetExceptionsPrepaidTransactions(DateTime fromDate, DateTime toDate, int txnType);

        IEnumerable<IRptBalanceSheet> GetBalanceSheetList(DateTime asAt, Period13Options option);

        IEnumerable<IRptBalanceSheet> GetBalanceSheetCashList(DateTime asAt, Period13Options option);

        /// <summary>
        /// The multi-period spreadsheet methods take no Period13Options, and the budget versions
        /// take only an as-at date.
        /// </summary>
        IEnumerable<IRptBalanceSheetMultiPeriodSpreadsheet> GetBalanceSheetMultiPeriodSpreadsheetList(DateTime from, DateTime to);

        IEnumerable<IRptBalanceSheetMultiPeriodBudgetSpreadsheet> GetBalanceSheetMultiPeriodBudgetSpreadsheetList(DateTime asAt);

        IEnumerable<IRptBalanceSheetLastYearAnalysis> GetBalanceSheetLastYearAnalysis(DateTime asAt, Period13Options period13Option);

        IEnumerable<IRptBalanceSheetBudgetAnalysis> GetBalanceSheetBudgetAnalysisList(DateTime asAt, Period13Options period13Option);

        IEnumerable<IRptProfitAndLossLastYearAnalysis> GetProfitAndLossLastYearAnalysisList(DateTime from, DateTime to, Period13Options option);

        IEnumerable<IRptProfitAndLossBudget> GetProfitAndLossBudgetList(DateTime from, DateTime to);

        IEnumerable<IRptProfitAndLossYearToDate> GetProfitAndLossYearToDateList(DateTime from, DateTime to, Period13Options option);

        IEnumerable<IRptProfitAndLossLastYear> GetProfitAndLossLastYearList(DateTime @from, DateTime to, Period13Options option);

        IEnumerable<IRptProfitAndLossPercentSalesAnalysis> GetProfitAndLossPercentSalesAnalysisList(DateTime from, DateTime to, Period13Options option);

        IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> GetProfitAndLossMultiPeriodSpreadsheetList(DateTime from, DateTime to);

        /// <summary>
        /// Uses the same IRptProfitAndLossMultiPeriodSpreadsheet row type as the profit and loss
        /// spreadsheet and the cash list below. Unlike the profit and loss spreadsheet, both cash
        /// movement lists take a Period13Options value.
        /// </summary>
        IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> GetCashMovementMultiPeriodAccrualList(DateTime from, DateTime to, Period13Options options);

        IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> GetCashMovementMultiPeriodCashList(DateTime from, DateTime to, Period13Options options);

        IEnumerable<IRptProfitAndLossMultiPeriodBudgetSpreadsheet> GetProfitAndLossMultiPeriodBudgetSpreadsheetList(DateTime asAt);

        /// <summary>
        /// Looks up rows by a session id instead of by dates.
        /// </summary>
        IEnumerable<IRptSession> GetSession(int sessionId);
    }
}
