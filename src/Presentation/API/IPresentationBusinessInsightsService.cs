using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the business insights of a company file: cash position and its estimate, what
    /// customers owe and suppliers are owed, ageing, sales, spending and profitability graphs and
    /// the cash flow worksheet.
    /// </summary>
    public interface IPresentationBusinessInsightsService : IService
    {
        /// <summary>The bank (cash) and credit card (overdraft) accounts with their balances.</summary>
        IEnumerable<IBusinessInsightsCashPositionSummary> GetCashPosition();

        /// <summary>The cash position estimate of the three months from fromDate's month, as graph series.</summary>
        IEnumerable<IBusinessInsightsCashPositionEstimateSummary> GetCashPositionEstimate(bool isPayrollApplicable, DateTime fromDate, DateTime toDate);

        /// <summary>The three months of the cash position estimate.</summary>
        IEnumerable<IBusinessInsightsCashPositionEstimateDetailSummary> GetCashPositionEstimateDetail(bool isPayrollApplicable, DateTime fromDate, DateTime toDate);

        /// <summary>The open sales due before fromDate.</summary>
        IEnumerable<IBusinessInsightsCustomersOwingSummary> GetCustomersOwing(DateTime fromDate);

        decimal GetCustomerOwedAmountTotal();

        /// <summary>The open purchases due before fromDate, most overdue first.</summary>
        IEnumerable<IBusinessInsightsSuppliersOwedSummary> GetSuppliersOwed(DateTime fromDate);

        decimal GetSuppliersOwedAmountTotal();

        IEnumerable<IBusinessInsightsCumulativePLCollection> GetCumulativeIncomeExpensesProfitGraph(DateTime startOfFinancialYear);

        IEnumerable<IBusinessInsightsCumulativePLCollection> GetIncomeExpensesGraph(DateTime startOfFinancialYear);

        IEnumerable<IBusinessInsightsTopSellingItemsSummary> GetTopSellingItems(DateTime startOfFinancialYear, SellingItemsDisplayOptions sellingItemsDisplayOptions, bool includesInactiveItems);

        IEnumerable<IBusinessInsightsTopCustomersSummary> GetTopCustomers(DateTime startOfFinancialYear, int numberPeriods);

        IEnumerable<IBusinessInsightsTopSuppliersSummary> GetTopSuppliers(DateTime startOfFinancialYear, int numberPeriods);

        [Obsolete("Does not apply result filtering by Ageing setting from Preference and Ageing Method")]
        IEnumerable<IBusinessInsightsAgedReceivableSummary> GetAgedReceivables(DateTime fromDate);

        /// <summary>What customers owe in four ageing periods, aged as the method and period settings say.</summary>
        IEnumerable<IBusinessInsightsAgedReceivableSummary> GetAgedReceivables(ReceivablesAgingMethod receivablesAgingMethod, bool useDailyAgeing, int? daysInFirstAgePeriod,
            int? daysInSecondAgePeriod, int? daysInThirdAgePeriod, PreferencesIdentifyMonthlyAgeingPeriodsBy identifyAgeByMonthNumber, DateTime fromDate);

        IEnumerable<IBusinessInsightsCustomerSalesHistorySummary> GetCustomerSalesHistory(DateTime startOfFinancialYear);

        [Obsolete("Does not apply result filtering by Ageing setting from Preference and Ageing Method")]
        IEnumerable<IBusinessInsightsAgedPayableSummary> GetAgedPayables(DateTime fromDate);

        /// <summary>What is owed to suppliers in four ageing periods, aged as the method and period settings say.</summary>
        IEnumerable<IBusinessInsightsAgedPayableSummary> GetAgedPayables(PayablesAgingMethod payablesAgingMethod, bool useDailyAgeing, int? daysInFirstAgePeriod, int? daysInSecondAgePeriod,
            int? daysInThirdAgePeriod, PreferencesIdentifyMonthlyAgeingPeriodsBy identifyAgeByMonthNumber, DateTime fromDate);

        [Obsolete("Does not apply result filtering by Ageing setting from Preference and Ageing Method")]
        IEnumerable<IBusinessInsightsAgedPayableBySupplierSummary> GetAgedPayablesBySupplier(DateTime fromDate);

        IEnumerable<IBusinessInsightsAgedPayableBySupplierSummary> GetAgedPayablesBySupplier(PayablesAgingMethod payablesAgingMethod, DateTime asOfDate);

        IEnumerable<IBusinessInsightsSupplierPurchaseHistorySummary> GetSupplierPurchaseHistory(DateTime startOfFinancialYear);

        IEnumerable<IBusinessInsightsAgedReceivableByCustomerSummary> GetAgedReceivablesByCustomer(ReceivablesAgingMethod receivablesAgingMethod, DateTime asOfDate);

        IEnumerable<IBusinessInsightsCumulativeSalesActivitiesCollection> GetSalesActivities(SalesActivitiesDisplayOptions displayOptions, bool showOpenSalesOnly, DateTime fromDate);

        IEnumerable<IBusinessInsightsTopSpendingCollection> GetTopSpendingGraph(DateTime startOfFinancialYear, bool includesCostOfSales);

        IEnumerable<IBusinessInsightsCumulativeSalesForecastCollection> GetSalesForecast(DateTime fromDate);

        IEnumerable<IBusinessInsightsCumulativeSalesVSBudgetCollection> GetSalesVSBudget(DateTime fromDate);

        IEnumerable<IBusinessInsightsItemProfitMarginSummary> GetItemProfitMargin(DateTime startOfLastFinancialYear);

        IEnumerable<IBusinessInsightsBankAccountCreditCardSummary> GetBankAccountCreditCard();

        decimal GetTotalAccountBalanceBySubType(SubAccountType subAccountTypes);

        /// <summary>What is owed and what is overdue, under the labels given; empty unless ageing by due date.</summary>
        IEnumerable<IBusinessInsightsAgedPayableSummary> GetAgedPayables(PayablesAgingMethod payablesAgingMethod, string label_IOwe, string label_IOverdue, DateTime fromDate);

        /// <summary>What is owed and what is overdue, under the labels given; empty unless ageing by due date.</summary>
        IEnumerable<IBusinessInsightsAgedReceivableSummary> GetAgedReceivables(ReceivablesAgingMethod recievablesAgingMethod, string label_Owe, string label_Overdue, DateTime fromDate);

        IEnumerable<IBusinessInsightsCumulativeSalesActivitiesCollection> GetMonthlySales(DateTime convertDate, DateTime fromDate);

        IEnumerable<IBusinessInsightsPendingSalesSummary> GetPendingSales(PendingSalesDisplayOptions option, string orderLabel, string quoteLabel);

        IEnumerable<IBusinessInsightsAccountsByTypeSummary> GetAccountsByType(AccountType accountType);

        decimal GetTotalAccountBalanceByType(AccountType accountType);

        IEnumerable<IBusinessInsightsAccountGraphByTypeSummary> GetAccountGraphByType(AccountType accountType);

        IEnumerable<IBusinessInsightsCurrentMonthProfitabilityCollection> GetCurrentMonthProfitabilityGraph(DateTime fromDate);

        /// <summary>The cash flow worksheet of one account for dayToLookAhead days from fromDate.</summary>
        IEnumerable<IBusinessInsightsCashFlowWorksheetSummary> GetWorksheet(int targetAccountId, int? dayToLookAhead, DateTime fromDate);

        /// <summary>For each account, how many of its transactions in the date range are not allocated.</summary>
        Dictionary<int, int> GetUnallocatedTransactionCounts(DateTime dateFrom, DateTime dateTo, IEnumerable<int> accountIds);
    }
}
