/*
 * Serves business-insight dashboard data for one company file, which is fixed at construction and
 * is the only state the service holds. Each public method builds a new
 * PresentationBusinessInsightsRepository over that file and forwards its arguments, so nothing is
 * cached between calls. The cash-position estimate, sales forecast and cash-flow worksheet methods
 * first gather recurring transactions, and for the worksheet also pay details and default
 * accounts, then pass them into the repository call. The aged-by-supplier and aged-by-customer
 * methods first read company preferences through the application's service factory and reduce the
 * ageing-method enum to a flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// The attributes bind this class to its interface, to the EssenceStandard product code and to
    /// the New Zealand compliance region, and mark the interface as the endpoint contract.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationBusinessInsightsService), ProductCode.EssenceStandard, ComplianceRegion.NewZealand)]
    [EndpointContract(typeof(IPresentationBusinessInsightsService))]
    public class PresentationBusinessInsightsService : IPresentationBusinessInsightsService
    {
        /// <summary>
        /// The file is stored without a null check, so a null value only fails later, when a method
        /// reads CompanyFile or Application.
        /// </summary>
        public PresentationBusinessInsightsService(ICompanyFile companyFile)
        {
            // Every method relies on this one assignment, because it is the single place the
            // company file is set.
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Resolved through CompanyFile on each read rather than stored, and used here only to
        /// create the preferences service in the two aged-by methods.
        /// </summary>
        public IApplication Application => CompanyFile.Application;

        /// <summary>
        /// The private setter is only used by the constructor, so the company file stays the same
        /// for the life of the instance.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// A new repository is built per call, so two calls each read the company file again.
        /// </summary>
        public IEnumerable<IBusinessInsightsCashPositionSummary> GetCashPosition()
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetCashPosition();
        }

        /// <summary>
        /// Summary form of the cash estimate; it must assemble its inputs the same way as
        /// GetCashPositionEstimateDetail, or the summary and detail views would rest on different
        /// recurring transactions.
        /// </summary>
        public IEnumerable<IBusinessInsightsCashPositionEstimateSummary> GetCashPositionEstimate(bool isPayrollApplicable, DateTime fromDate, DateTime toDate)
        {
            var repository = new PresentationRepository(CompanyFile);

            // Incoming money is recurring sales plus recurring cash receipts; Union drops items
            // its default equality comparer treats as equal, and it is lazy, so the combined
            // sequence is only walked when the repository enumerates it.
            var receivables = repository.GetRecurringSales().Union(repository.GetRecurringCashReceipts());
            // Outgoing money is built the same way from recurring purchases and recurring cash
            // payments, with the same de-duplication and deferred enumeration.
            var payables = repository.GetRecurringPurchases().Union(repository.GetRecurringCashPayments());

            var businessInsightsRepository = new PresentationBusinessInsightsRepository(CompanyFile);
            // The repository gets the payroll flag and the date window as given; this method
            // checks neither, including whether fromDate falls after toDate.
            return businessInsightsRepository.GetCashPositionEstimate(isPayrollApplicable, receivables, payables, fromDate, toDate);
        }

        /// <summary>
        /// Detail form of the cash estimate; its inputs mirror GetCashPositionEstimate step for
        /// step.
        /// </summary>
        public IEnumerable<IBusinessInsightsCashPositionEstimateDetailSummary> GetCashPositionEstimateDetail(bool isPayrollApplicable, DateTime fromDate, DateTime toDate)
        {
            var repository = new PresentationRepository(CompanyFile);

            var receivables = repository.GetRecurringSales().Union(repository.GetRecurringCashReceipts());
            var payables = repository.GetRecurringPurchases().Union(repository.GetRecurringCashPayments());

            var businessInsightsRepository = new PresentationBusinessInsightsRepository(CompanyFile);
            return businessInsightsRepository.GetCashPositionEstimateDetail(isPayrollApplicable, receivables, payables, fromDate, toDate);
        }

        /// <summary>
        /// fromDate is handed to the repository unchanged as the reference date for the amounts
        /// customers owe.
        /// </summary>
        public IEnumerable<IBusinessInsightsCustomersOwingSummary> GetCustomersOwing(DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetCustomersOwing(fromDate);
        }

        /// <summary>
        /// Returns a single total rather than per-customer rows; it takes no date, unlike
        /// GetCustomersOwing.
        /// </summary>
        public decimal GetCustomerOwedAmountTotal()
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetCustomerOwedAmountTotal();
        }
        /// <summary>
        /// Supplier counterpart of GetCustomersOwing, with the same pass-through of fromDate.
        /// </summary>
        public IEnumerable<IBusinessInsightsSuppliersOwedSummary> GetSuppliersOwed(DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetSuppliersOwed(fromDate);
        }

        public decimal GetSuppliersOwedAmountTotal()
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetSuppliersOwedAmountTotal();
        }

        /// <summary>
        /// The financial-year start anchors the cumulative income, expense and profit series the
        /// repository builds.
        /// </summary>
        public IEnumerable<IBusinessInsightsCumulativePLCollection> GetCumulativeIncomeExpensesProfitGraph(DateTime startOfFinancialYear)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetCumulativeIncomeExpensesProfitGraph(startOfFinancialYear);
        }

        /// <summary>
        /// Same anchor date as the cumulative graph, but the repository's income and expense graph
        /// is used instead.
        /// </summary>
        public IEnumerable<IBusinessInsightsCumulativePLCollection> GetIncomeExpensesGraph(DateTime startOfFinancialYear)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetIncomeExpensesGraph(startOfFinancialYear);
        }

        /// <summary>
        /// The display option and the inactive-items flag go to the repository unchanged and decide
        /// which items are ranked.
        /// </summary>
        public IEnumerable<IBusinessInsightsTopSellingItemsSummary> GetTopSellingItems(DateTime startOfFinancialYear, SellingItemsDisplayOptions sellingItemsDisplayOptions, bool includesInactiveItems)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetTopSellingItems(startOfFinancialYear, sellingItemsDisplayOptions, includesInactiveItems);
        }

        /// <summary>
        /// numberPeriods is passed through unchecked, so zero or negative values are left to the
        /// repository.
        /// </summary>
        public IEnumerable<IBusinessInsightsTopCustomersSummary> GetTopCustomers(DateTime startOfFinancialYear, int numberPeriods)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetTopCustomers(startOfFinancialYear, numberPeriods);
        }

        public IEnumerable<IBusinessInsightsTopSuppliersSummary> GetTopSuppliers(DateTime startOfFinancialYear, int numberPeriods)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetTopSuppliers(startOfFinancialYear, numberPeriods);
        }

        /// <summary>
        /// Kept for older callers; the Obsolete attribute makes the compiler warn each one, and the
        /// overload below carries the ageing settings this one lacks.
        /// </summary>
        [Obsolete("Does not apply result filtering by Ageing setting from Preference and Ageing Method")]
        public IEnumerable<IBusinessInsightsAgedReceivableSummary> GetAgedReceivables(DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAgedReceivables(fromDate);
        }

        /// <summary>
        /// The ageing method, daily flag, the three nullable period lengths and the
        /// month-identification setting all reach the repository as given; what a null period
        /// length means is decided there.
        /// </summary>
        public IEnumerable<IBusinessInsightsAgedReceivableSummary> GetAgedReceivables(ReceivablesAgingMethod receivablesAgingMethod, bool useDailyAgeing, int? daysInFirstAgePeriod,
            int? daysInSecondAgePeriod, int? daysInThirdAgePeriod, PreferencesIdentifyMonthlyAgeingPeriodsBy identifyAgeByMonthNumber, DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAgedReceivables(
                receivablesAgingMethod, useDailyAgeing, daysInFirstAgePeriod, daysInSecondAgePeriod, daysInThirdAgePeriod,
                identifyAgeByMonthNumber, fromDate);
        }

        public IEnumerable<IBusinessInsightsCustomerSalesHistorySummary> GetCustomerSalesHistory(DateTime startOfFinancialYear)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetCustomerSalesHistory(startOfFinancialYear);
        }

        /// <summary>
        /// Obsolete for the same reason as the date-only GetAgedReceivables; the overload below
        /// takes the ageing settings.
        /// </summary>
        [Obsolete("Does not apply result filtering by Ageing setting from Preference and Ageing Method")]
        public IEnumerable<IBusinessInsightsAgedPayableSummary> GetAgedPayables(DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAgedPayables(fromDate);
        }

        /// <summary>
        /// Payables version of the settings-aware ageing overload, forwarding each argument in the
        /// same order.
        /// </summary>
        public IEnumerable<IBusinessInsightsAgedPayableSummary> GetAgedPayables(PayablesAgingMethod payablesAgingMethod, bool useDailyAgeing, int? daysInFirstAgePeriod, int? daysInSecondAgePeriod,
            int? daysInThirdAgePeriod, PreferencesIdentifyMonthlyAgeingPeriodsBy identifyAgeByMonthNumber, DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAgedPayables(
                payablesAgingMethod, useDailyAgeing, daysInFirstAgePeriod, daysInSecondAgePeriod, daysInThirdAgePeriod,
                identifyAgeByMonthNumber, fromDate);
        }

        [Obsolete("Does not apply result filtering by Ageing setting from Preference and Ageing Method")]
        public IEnumerable<IBusinessInsightsAgedPayableBySupplierSummary> GetAgedPayablesBySupplier(DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAgedPayablesBySupplier(fromDate);
        }

        /// <summary>
        /// Unlike the other aged-payables overloads, this one takes its ageing settings from the
        /// stored company preferences instead of from the caller.
        /// </summary>
        public IEnumerable<IBusinessInsightsAgedPayableBySupplierSummary> GetAgedPayablesBySupplier(PayablesAgingMethod payablesAgingMethod, DateTime asOfDate)
        {
            // Preferences are read on every call, so a change to them shows in the next result.
            var preferences = this.Application
                .CreateService<ICompanyPreferencesService>(CompanyFile)
                .GetPreferences();
            // The enum becomes a flag that is true only for InvoiceBased and false for any other
            // value. The cast to IIntCompanyPreferences throws InvalidCastException if the
            // returned object does not implement it. ToList runs the query before returning, so
            // failures appear inside this call rather than when the caller enumerates.
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAgedPayablesBySupplier(
                payablesAgingMethod == PayablesAgingMethod.InvoiceBased, asOfDate, (IIntCompanyPreferences)preferences).ToList();
        }

        public IEnumerable<IBusinessInsightsSupplierPurchaseHistorySummary> GetSupplierPurchaseHistory(DateTime startOfFinancialYear)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetSupplierPurchaseHistory(startOfFinancialYear);
        }

        /// <summary>
        /// Receivables counterpart of GetAgedPayablesBySupplier: preferences are read here, the
        /// enum is reduced to a flag and the result is materialised.
        /// </summary>
        public IEnumerable<IBusinessInsightsAgedReceivableByCustomerSummary> GetAgedReceivablesByCustomer(ReceivablesAgingMethod receivablesAgingMethod, DateTime asOfDate)
        {
            var preferences = Application
                .CreateService<ICompanyPreferencesService>(CompanyFile)
                .GetPreferences();
            // The flag is true only when receivablesAgingMethod is InvoiceBased; the same explicit
            // cast applies and throws if the preferences object lacks that interface.
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAgedReceivablesByCustomer(
                receivablesAgingMethod == ReceivablesAgingMethod.InvoiceBased, asOfDate, (IIntCompanyPreferences)preferences).ToList();
        }

        /// <summary>
        /// showOpenSalesOnly and the display option are forwarded as given.
        /// </summary>
        public IEnumerable<IBusinessInsightsCumulativeSalesActivitiesCollection> GetSalesActivities(SalesActivitiesDisplayOptions displayOptions, bool showOpenSalesOnly, DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetSalesActivities(displayOptions, showOpenSalesOnly, fromDate);
        }

        /// <summary>
        /// includesCostOfSales decides in the repository whether cost-of-sales spending is counted.
        /// </summary>
        public IEnumerable<IBusinessInsightsTopSpendingCollection> GetTopSpendingGraph(DateTime startOfFinancialYear, bool includesCostOfSales)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetTopSpendingGraph(startOfFinancialYear, includesCostOfSales);
        }

        /// <summary>
        /// Only recurring sales feed the forecast; recurring cash receipts are not added, unlike
        /// the cash estimate methods.
        /// </summary>
        public IEnumerable<IBusinessInsightsCumulativeSalesForecastCollection> GetSalesForecast(DateTime fromDate)
        {
            var recurringServices = new PresentationRepository(CompanyFile);
            return new PresentationBusinessInsightsRepository(CompanyFile).GetSalesForecast(recurringServices.GetRecurringSales(), fromDate);
        }

        public IEnumerable<IBusinessInsightsCumulativeSalesVSBudgetCollection> GetSalesVSBudget(DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetSalesVSBudget(fromDate);
        }

        public IEnumerable<IBusinessInsightsItemProfitMarginSummary> GetItemProfitMargin(DateTime startOfLastFinancialYear)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetItemProfitMargin(startOfLastFinancialYear);
        }

        public IEnumerable<IBusinessInsightsBankAccountCreditCardSummary> GetBankAccountCreditCard()
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetBankAccountCreditCard();
        }

        /// <summary>
        /// The subtype value is passed as given, so any combination it holds is interpreted by the
        /// repository.
        /// </summary>
        public decimal GetTotalAccountBalanceBySubType(SubAccountType subAccountTypes)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetTotalAccountBalanceBySubType(subAccountTypes);
        }
        /// <summary>
        /// The caller supplies the two label strings, which the repository receives along with the
        /// ageing method and date.
        /// </summary>
        public IEnumerable<IBusinessInsightsAgedPayableSummary> GetAgedPayables(PayablesAgingMethod payablesAgingMethod, string label_IOwe, string label_IOverdue, DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAgedPayables(payablesAgingMethod, label_IOwe, label_IOverdue, fromDate);
        }

        /// <summary>
        /// Receivables form of the labelled ageing overload, told apart from the settings overload
        /// by its string parameters.
        /// </summary>
        public IEnumerable<IBusinessInsightsAgedReceivableSummary> GetAgedReceivables(ReceivablesAgingMethod recievablesAgingMethod, string label_Owe, string label_Overdue, DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAgedReceivables(recievablesAgingMethod, label_Owe, label_Overdue, fromDate);
        }
        /// <summary>
        /// Both dates go to the repository unchanged; this method assigns no meaning to either.
        /// </summary>
        public IEnumerable<IBusinessInsightsCumulativeSalesActivitiesCollection> GetMonthlySales(DateTime convertDate, DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetMonthlySales(convertDate, fromDate);
        }

        /// <summary>
        /// The order and quote label strings come from the caller and are passed alongside the
        /// display option.
        /// </summary>
        public IEnumerable<IBusinessInsightsPendingSalesSummary> GetPendingSales(PendingSalesDisplayOptions option, string orderLabel, string quoteLabel)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetPendingSales(option, orderLabel, quoteLabel);
        }

        /// <summary>
        /// The account type is the only filter applied here.
        /// </summary>
        public IEnumerable<IBusinessInsightsAccountsByTypeSummary> GetAccountsByType(AccountType accountType)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAccountsByType(accountType);
        }

        public decimal GetTotalAccountBalanceByType(AccountType accountType)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetTotalAccountBalanceByType(accountType);
        }

        public IEnumerable<IBusinessInsightsAccountGraphByTypeSummary> GetAccountGraphByType(AccountType accountType)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetAccountGraphByType(accountType);
        }

        public IEnumerable<IBusinessInsightsCurrentMonthProfitabilityCollection> GetCurrentMonthProfitabilityGraph(DateTime fromDate)
        {
            return new PresentationBusinessInsightsRepository(CompanyFile).GetCurrentMonthProfitabilityGraph(fromDate);
        }

        /// <summary>
        /// The cash-flow worksheet needs the most setup: three default accounts, four kinds of
        /// recurring transactions and standard pay details are all fetched before the repository
        /// call. dayToLookAhead may be null, and the repository receives it as null.
        /// </summary>
        public IEnumerable<IBusinessInsightsCashFlowWorksheetSummary> GetWorksheet(int targetAccountId, int? dayToLookAhead, DateTime fromDate)
        {
            // Default accounts are looked up by setting type on each call, so a changed default
            // takes effect on the next worksheet.
            var defaultCurrencyGainLoss = CompanyFile.DefaultAccountSettingsService.GetDefaultAccount(DefaultAccountSettingType.CurrencyExchangeGainLoss);
            //Retrieves default account for combined sales & combined receipts.
            var defaultCombinedSalesCombinedReceipts = CompanyFile.DefaultAccountSettingsService.GetDefaultAccount(DefaultAccountSettingType.CombinedSalesCombinedReceipts);
            var defaultCurrencyGainLossForeign = CompanyFile.DefaultAccountSettingsService.GetDefaultAccount(DefaultAccountSettingType.CurrencyExchangeGainLossForeign);
            var presentationRepository = new PresentationRepository(CompanyFile);
            // The recurring payments, receipts, transfers and general journal entries all come
            // from one PresentationRepository instance.
            var rcCashPayment = presentationRepository.GetRecurringCashPayments();
            var rcCashReceipts = presentationRepository.GetRecurringCashReceipts();
            var rcTransferMoney = presentationRepository.GetRecurringTransferMoney();
            var rcGeneralAccounting = presentationRepository.GetRecurringGeneralAccounting();
            // Recurring pay comes from the payroll repository, which is the only part of this
            // class that reads from it.
            var rcPayPeriod = new PresentationPayrollRepository(CompanyFile).GetRFStandardPayDetails();
            // The argument order must match the repository signature; the three default accounts
            // are positional values of similar kind, so swapping two would not be flagged unless
            // their types differ.
            return new PresentationBusinessInsightsRepository(CompanyFile)
                .GetWorksheet(targetAccountId, dayToLookAhead, defaultCurrencyGainLoss, defaultCombinedSalesCombinedReceipts, defaultCurrencyGainLossForeign,
                               rcCashPayment, rcCashReceipts, rcTransferMoney, rcGeneralAccounting, rcPayPeriod, fromDate);
        }

        /// <summary>
        /// Gets unallocated transaction counts for each specified financial account.
        /// </summary>
        /// <param name="dateFrom">Earliest transaction date to include.</param>
        /// <param name="dateTo">Latest transaction date to include.</param>
        /// <param name="accountIds">Financial account IDs to query.</param>
        /// <returns>Dictionary of account ID to count of unallocated transactions.</returns>
        public Dictionary<int, int> GetUnallocatedTransactionCounts(DateTime dateFrom, DateTime dateTo, IEnumerable<int> accountIds)
        {
            // accountIds are forwarded as given; how an empty or repeated account ID affects the
            // resulting dictionary is decided by the repository.
            return new PresentationBusinessInsightsRepository(CompanyFile)
                .GetUnallocatedTransactionCounts(dateFrom, dateTo, accountIds);
        }
    }
}
