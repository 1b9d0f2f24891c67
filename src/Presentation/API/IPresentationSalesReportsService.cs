/*
 * Declares the queries behind the sales reports: analyses by customer, salesperson, activity and
 * item, the sales register, customer payments, receivables ageing and to-do lists. Range reports
 * take fromDate and toDate, and comparison reports add a second selected pair. Ageing and to-do
 * queries take a single asOfDate.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// The sales reports of a company file: sales by customer, item, salesperson and activity,
    /// receivables ageing, and the customer payment and invoice lists.
    /// </summary>
    public interface IPresentationSalesReportsService : IService
    {
        /// <summary>
        /// SaleReportStatus is passed with the range; the same enum reappears in the activity,
        /// referral and GIS lists.
        /// </summary>
        IEnumerable<IRptCustomerSaleSummary> GetCustomerSaleSummary(DateTime fromDate, DateTime toDate, SaleReportStatus status);

        IEnumerable<IRptCustomerAnalyseSales> GetCustomerAnalyseSales(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptSalesPersonAnalyseSales> GetSalesPersonAnalyseSales(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptActivityAnalyseSales> GetActivityAnalyseSales(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// The FY comparison queries take two date pairs, the report range and a selected range to
        /// compare against. The multi-period queries take just the range.
        /// </summary>
        IEnumerable<IRptCustomerAnalyseSalesFYComparison> GetCustomerAnalyseSalesFYComparison(DateTime fromDate, DateTime toDate, DateTime selectedFromDate, DateTime selectedFoDate);

        IEnumerable<IRptCustomerAnalyseSalesMultiPeriod> GetCustomerAnalyseSalesMultiPeriod(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptSalesPersonAnalyseSalesFYComparison> GetSalesPersonAnalyseSalesFYComparison(DateTime fromDate, DateTime toDate, DateTime selectedFromDate, DateTime selectedFoDate);

        IEnumerable<IRptSalesPersonAnalyseSalesMultiPeriod> GetSalesPersonAnalyseSalesMultiPeriod(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Each filter is a set of ids of one kind: activities, employees, referrals, categories
        /// and shipping methods.
        /// </summary>
        IEnumerable<IRptActivitySaleDetail> GetActivitySaleDetail(DateTime fromDate, DateTime toDate, SaleReportStatus status, IEnumerable<int> activityIdsToFilter, IEnumerable<int> employeeIdsToFilter, IEnumerable<int> referralIdsToFilter, IEnumerable<int> categoryIdsToFilter, IEnumerable<int> shippingMethodIdsToFilter);

        IEnumerable<IRptItemAnalyseSalesFYComparison> GetItemAnalyseSalesFYComparison(DateTime fromDate, DateTime toDate, DateTime selectedFromDate, DateTime selectedFoDate);

        IEnumerable<IRptActivityAnalyseSalesFYComparison> GetActivityAnalyseSalesFYComparison(DateTime fromDate, DateTime toDate, DateTime selectedFromDate, DateTime selectedFoDate);

        IEnumerable<IRptActivityAnalyseSalesMultiPeriod> GetActivityAnalyseSalesMultiPeriod(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Filters come in from and to pairs for amount, id, card reference and promised date, each
        /// nullable or a string. They are joined by sets of ids for referral sources, categories,
        /// employees and ship methods.
        /// </summary>
        IEnumerable<IRptReferralSourceSummary> GetReferralSourceSummary(DateTime fromDate, DateTime toDate, IEnumerable<int> referralSourceFilter, SaleReportStatus salesReportStatus, decimal? amountFilterFrom, decimal? amountFilterTo, string idFilterFrom, string idFilterTo, string referenceForCardFromFilter, string referenceForCardToFilter, DateTime? promisedDateFrom, DateTime? promisedDateTo, IEnumerable<int> categoriesFilter, IEnumerable<int> employeeFilter, IEnumerable<int> shipViaFilter);

        IEnumerable<IRptCustomerReimbursableExpenses> GetCustomerReimbursableExpenses();

        IEnumerable<IRptSalesCustomerPayment> GetSalesCustomerPayment(DateTime fromDate, DateTime toDate);

        IRptCustomerPaymentClosedInvoicesComposite GetCustomerPaymentClosedInvoices(DateTime fromDate, DateTime toDate);

        IRptSalesRegisterDetailComposite GetSalesRegisterDetail(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// sourceJournal is nullable here, unlike the plain int taken by the purchases bill
        /// transactions query.
        /// </summary>
        IEnumerable<IRptSalesInvoiceTransactions> GetSalesInvoiceTransactions(DateTime fromDate, DateTime toDate, int? sourceJournal);

        IEnumerable<IRptSalesInvoiceTransactions> GetSalesInvoiceList();

        IEnumerable<IRptToDoListReceivables> GetToDoListReceivables(DateTime asOfDate);

        /// <summary>
        /// Besides the date, takes a BusinessEventOfType, so one method serves more than one kind
        /// of business event.
        /// </summary>
        IEnumerable<IRptToDoListOrders> GetToDoListOrders(DateTime asOfDate, BusinessEventOfType eventType);

        /// <summary>
        /// The reconciliation summary has no reconciliationReport flag, unlike GetAgeingSummary and
        /// GetAgeingDetail. In all three, cardIdsToFilter defaults to null, so callers may omit it.
        /// </summary>
        IEnumerable<IRptReceivablesAgeingSummary> GetReceivableReconciliationSummary(DateTime asOfDate, bool useInvoiceTerms, bool include0Balances, IEnumerable<int> cardIdsToFilter = null);

        IEnumerable<IRptReceivablesAgeingSummary> GetAgeingSummary(DateTime asOfDate, bool useInvoiceTerms, bool reconciliationReport, bool include0Balances, IEnumerable<int> cardIdsToFilter = null);

        IEnumerable<IRptReceivablesAgeingDetail> GetAgeingDetail(DateTime asOfDate, bool useInvoiceTerms, bool reconciliationReport, bool include0Balances, IEnumerable<int> cardIdsToFilter = null);

        IEnumerable<IRptReceivablesSummaryWithTax> GetReceivablesSummaryWithTax(DateTime asOfDate);

        IEnumerable<IRptGISCustomer> GetGISCustomerList(DateTime fromDate, DateTime toDate, SaleReportStatus status);

        IEnumerable<IRptGISSale> GetGISSaleList(DateTime fromDate, DateTime toDate, SaleReportStatus status);
    }
}
