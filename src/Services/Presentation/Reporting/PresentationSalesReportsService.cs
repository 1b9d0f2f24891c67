/*
 * Serves sales and receivables report queries for one company file. Each method builds a new
 * PresentationSalesReportsRepository over the stored CompanyFile, passes its arguments to the
 * matching repository method and returns the sequence after running it through ToListWithCheck. No
 * repository is kept between calls, so the only state the methods share is the company file given
 * to the constructor, and calls need no particular order. Two methods also build a
 * PresentationCommonReportsRepository to attach customer custom lists, custom list values and
 * custom fields to their records. The ageing detail method is the only one that picks between
 * repository calls.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Besides the injected company file the class keeps no state, so each method call stands alone
    /// and builds its own repositories.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationSalesReportsService))]
    [EndpointContract(typeof(IPresentationSalesReportsService))]
    public class PresentationSalesReportsService : IPresentationSalesReportsService
    {
        /// <summary>
        /// No null check is made here. A null company file is stored as given, makes Application
        /// throw NullReferenceException when read, and is passed into every repository this class
        /// creates.
        /// </summary>
        public PresentationSalesReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Read through CompanyFile on every access rather than cached, so it reflects whatever the
        /// company file returns at that moment.
        /// </summary>
        public IApplication Application { get { return CompanyFile.Application; } }
        /// <summary>
        /// Within this class the private setter is used only by the constructor, so the value stays
        /// fixed for the life of the instance.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Unlike the analyse reports below, this summary also filters by a SaleReportStatus, which
        /// is passed through unchanged with the date range.
        /// </summary>
        public IEnumerable<IRptCustomerSaleSummary> GetCustomerSaleSummary(DateTime fromDate, DateTime toDate, SaleReportStatus status)
        {
            return new PresentationSalesReportsRepository(CompanyFile)
                .GetCustomerSaleSummary(fromDate, toDate, status).ToListWithCheck();
        }

        /// <summary>
        /// Takes only a date range and passes both bounds through in the same order.
        /// </summary>
        public IEnumerable<IRptCustomerAnalyseSales> GetCustomerAnalyseSales(DateTime fromDate, DateTime toDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile)
                .GetCustomerAnalyseSales(fromDate, toDate).ToListWithCheck();
        }

        public IEnumerable<IRptSalesPersonAnalyseSales> GetSalesPersonAnalyseSales(DateTime fromDate, DateTime toDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile)
                .GetSalesPersonAnalyseSales(fromDate, toDate).ToListWithCheck();
        }

        public IEnumerable<IRptActivityAnalyseSales> GetActivityAnalyseSales(DateTime fromDate, DateTime toDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile)
                .GetActivityAnalyseSales(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// Takes two date ranges, fromDate/toDate and selectedFromDate/selectedFoDate. All four are
        /// DateTime and go to the repository by position, so swapping two of them here would still
        /// compile but change the report.
        /// </summary>
        public IEnumerable<IRptCustomerAnalyseSalesFYComparison> GetCustomerAnalyseSalesFYComparison(DateTime fromDate,
                                                                   DateTime toDate,
                                                                   DateTime selectedFromDate,
                                                                   DateTime selectedFoDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile)
                .GetCustomerAnalyseSalesFYComparison(fromDate, toDate, selectedFromDate, selectedFoDate).ToListWithCheck();
        }

        /// <summary>
        /// The multi-period variant takes a single date range. Any split into periods is left to
        /// the repository.
        /// </summary>
        public IEnumerable<IRptCustomerAnalyseSalesMultiPeriod> GetCustomerAnalyseSalesMultiPeriod(DateTime fromDate, DateTime toDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetCustomerAnalyseSalesMultiPeriod(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// Uses the same two-range argument order as the customer comparison above.
        /// </summary>
        public IEnumerable<IRptSalesPersonAnalyseSalesFYComparison> GetSalesPersonAnalyseSalesFYComparison(DateTime fromDate,
                                                                       DateTime toDate,
                                                                       DateTime selectedFromDate,
                                                                       DateTime selectedFoDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile)
                .GetSalesPersonAnalyseSalesFYComparison(fromDate, toDate, selectedFromDate, selectedFoDate).ToListWithCheck();
        }

        public IEnumerable<IRptSalesPersonAnalyseSalesMultiPeriod> GetSalesPersonAnalyseSalesMultiPeriod(DateTime fromDate, DateTime toDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetSalesPersonAnalyseSalesMultiPeriod(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// The five id filters are all IEnumerable&lt;int&gt; and are forwarded by position in the
        /// order activity, employee, referral, category, shipping method. A mismatch with the
        /// repository's parameter order would compile silently.
        /// </summary>
        public IEnumerable<IRptActivitySaleDetail> GetActivitySaleDetail(DateTime fromDate,
                                                                         DateTime toDate,
                                                                         SaleReportStatus status,
                                                                         IEnumerable<int> activityIdsToFilter,
                                                                         IEnumerable<int> employeeIdsToFilter,
                                                                         IEnumerable<int> referralIdsToFilter,
                                                                         IEnumerable<int> categoryIdsToFilter,
                                                                         IEnumerable<int> shippingMethodIdsToFilter)
        {
            return new PresentationSalesReportsRepository(CompanyFile)
                .GetActivitySaleDetail(fromDate, toDate, status, activityIdsToFilter, employeeIdsToFilter, referralIdsToFilter, categoryIdsToFilter, shippingMethodIdsToFilter).ToListWithCheck();
        }

        /// <summary>
        /// Item comparison follows the same four-date pattern, passing both ranges in order.
        /// </summary>
        public IEnumerable<IRptItemAnalyseSalesFYComparison> GetItemAnalyseSalesFYComparison(DateTime fromDate,
                                                                   DateTime toDate,
                                                                   DateTime selectedFromDate,
                                                                   DateTime selectedFoDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile)
                .GetItemAnalyseSalesFYComparison(fromDate, toDate, selectedFromDate, selectedFoDate).ToListWithCheck();
        }
        
        public IEnumerable<IRptActivityAnalyseSalesFYComparison> GetActivityAnalyseSalesFYComparison(DateTime fromDate,
                                                                       DateTime toDate,
                                                                       DateTime selectedFromDate,
                                                                       DateTime selectedFoDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile)
                .GetActivityAnalyseSalesFYComparison(fromDate, toDate, selectedFromDate, selectedFoDate).ToListWithCheck();
        }

        public IEnumerable<IRptActivityAnalyseSalesMultiPeriod> GetActivityAnalyseSalesMultiPeriod(DateTime fromDate, DateTime toDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetActivityAnalyseSalesMultiPeriod(fromDate, toDate).ToListWithCheck();
        }


        /// <summary>
        /// Fifteen values are forwarded by position, and several share a type: the string id and
        /// card-reference bounds, the nullable amount and promised-date bounds, and the
        /// int-sequence filters. Any meaning of a null bound or filter is decided by the
        /// repository, not here.
        /// </summary>
        public IEnumerable<IRptReferralSourceSummary> GetReferralSourceSummary(DateTime fromDate,
                                                                               DateTime toDate,
                                                                               IEnumerable<int> referralSourceFilter,
                                                                               SaleReportStatus salesReportStatus,
                                                                               decimal? amountFilterFrom,
                                                                               decimal? amountFilterTo,
                                                                               string idFilterFrom,
                                                                               string idFilterTo,
                                                                               string referenceForCardFromFilter,
                                                                               string referenceForCardToFilter,
                                                                               DateTime? promisedDateFrom,
                                                                               DateTime? promisedDateTo,
                                                                               IEnumerable<int> categoriesFilter,
                                                                               IEnumerable<int> employeeFilter,
                                                                               IEnumerable<int> shipViaFilter)

        {
            return new PresentationSalesReportsRepository(CompanyFile).GetReferralSourceSummary(fromDate, toDate, referralSourceFilter, salesReportStatus, amountFilterFrom, amountFilterTo,
                idFilterFrom, idFilterTo, referenceForCardFromFilter, referenceForCardToFilter, promisedDateFrom, promisedDateTo, categoriesFilter, employeeFilter, shipViaFilter).ToListWithCheck();
        }

        /// <summary>
        /// Takes no parameters, so at this layer the report is limited neither by dates nor by
        /// status.
        /// </summary>
        public IEnumerable<IRptCustomerReimbursableExpenses> GetCustomerReimbursableExpenses()
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetCustomerReimbursableExpenses().ToListWithCheck();
        }

        /// <summary>
        /// Forwards only the date range. The rows come back through ToListWithCheck like the other
        /// list reports.
        /// </summary>
        public IEnumerable<IRptSalesCustomerPayment> GetSalesCustomerPayment(DateTime fromDate, DateTime toDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetSalesCustomerPayment(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// Two repositories over the same company file fill one composite. Records come from the
        /// sales repository, while the custom lists, list values and fields come from the common
        /// repository, all for the Customer type. Only Records passes through ToListWithCheck; the
        /// three custom collections are assigned as the common repository returns them.
        /// </summary>
        public IRptCustomerPaymentClosedInvoicesComposite GetCustomerPaymentClosedInvoices(DateTime fromDate, DateTime toDate)
        {
            var reportsRepository = new PresentationCommonReportsRepository(CompanyFile);

            return new RptCustomerPaymentClosedInvoicesComposite
            {
                Records =  new PresentationSalesReportsRepository(CompanyFile).GetCustomerPaymentClosedInvoices(fromDate, toDate).ToListWithCheck(),
                CustomLists = reportsRepository.GetCustomLists(CustomListType.Customer),
                CustomListValues = reportsRepository.GetCustomListValues(CustomListType.Customer),
                CustomFields = reportsRepository.GetCustomFields(CustomFieldType.Customer),
            };

        }

        /// <summary>
        /// Built the same way as the closed-invoices composite. The sales register rows go to
        /// Records and the same three customer custom collections come from the common repository.
        /// </summary>
        public IRptSalesRegisterDetailComposite GetSalesRegisterDetail(DateTime fromDate, DateTime toDate)
        {
            var reportsRepository = new PresentationCommonReportsRepository(CompanyFile);

            return new RptSalesRegisterDetailComposite
            {
                Records = new PresentationSalesReportsRepository(CompanyFile).GetSalesRegisterDetail(fromDate, toDate).ToListWithCheck(),
                CustomLists = reportsRepository.GetCustomLists(CustomListType.Customer),
                CustomListValues = reportsRepository.GetCustomListValues(CustomListType.Customer),
                CustomFields = reportsRepository.GetCustomFields(CustomFieldType.Customer),
            };
        }

        /// <summary>
        /// The nullable sourceJournal is passed through as given. Any narrowing by journal, or none
        /// when it is null, happens in the repository.
        /// </summary>
        public IEnumerable<IRptSalesInvoiceTransactions> GetSalesInvoiceTransactions(DateTime fromDate, DateTime toDate, int? sourceJournal)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetSalesInvoiceTransactions(fromDate, toDate, sourceJournal).ToListWithCheck();
        }

        /// <summary>
        /// Returns the same row type as GetSalesInvoiceTransactions but takes no date range or
        /// journal.
        /// </summary>
        public IEnumerable<IRptSalesInvoiceTransactions> GetSalesInvoiceList()
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetSalesInvoiceList().ToListWithCheck();
        }

        /// <summary>
        /// Both to-do list reports are bounded by a single as-of date instead of a from/to range.
        /// </summary>
        public IEnumerable<IRptToDoListReceivables> GetToDoListReceivables(DateTime asOfDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetToDoListReceivables(asOfDate).ToListWithCheck();
        }

        /// <summary>
        /// The event type is forwarded unchanged together with the as-of date.
        /// </summary>
        public IEnumerable<IRptToDoListOrders> GetToDoListOrders(DateTime asOfDate, BusinessEventOfType eventType)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetToDoListOrders(asOfDate, eventType).ToListWithCheck();
        }

        /// <summary>
        /// Delegates to the repository's GetReceivableAgeingSummary. It has no reconciliationReport
        /// parameter, and cardIdsToFilter defaults to null when the caller leaves it out.
        /// </summary>
        public IEnumerable<IRptReceivablesAgeingSummary> GetReceivableReconciliationSummary(DateTime asOfDate,
            bool useInvoiceTerms, bool include0Balances, IEnumerable<int> cardIdsToFilter = null)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetReceivableAgeingSummary(asOfDate,
                useInvoiceTerms, include0Balances, cardIdsToFilter).ToListWithCheck();
        }

        /// <summary>
        /// Unlike the method above, this one passes the reconciliationReport flag on to the
        /// repository's GetAgeingSummary together with the card filter.
        /// </summary>
        public IEnumerable<IRptReceivablesAgeingSummary> GetAgeingSummary(DateTime asOfDate,
            bool useInvoiceTerms, bool reconciliationReport, bool include0Balances, IEnumerable<int> cardIdsToFilter = null)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetAgeingSummary(asOfDate,
                useInvoiceTerms, reconciliationReport, include0Balances, cardIdsToFilter).ToListWithCheck();
        }

        public IEnumerable<IRptReceivablesAgeingDetail> GetAgeingDetail(DateTime asOfDate,
            bool useInvoiceTerms, bool reconciliationReport, bool include0Balances, IEnumerable<int> cardIdsToFilter = null)
        {
            // When the reconciliation flag is set, the detail comes from the repository's
            // GetAgeingDetail, and cardIdsToFilter is not passed on in this branch.
            if (reconciliationReport)
            {
                return new PresentationSalesReportsRepository(CompanyFile).GetAgeingDetail(asOfDate, useInvoiceTerms, reconciliationReport, include0Balances).ToListWithCheck();
            }

            // Only reached when reconciliationReport is false, so the flag forwarded here is
            // always false. For example, reconciliationReport false with cardIdsToFilter {3, 7}
            // lands here and passes both card ids to GetReceivableAgeingDetail.
            return new PresentationSalesReportsRepository(CompanyFile).GetReceivableAgeingDetail(asOfDate, useInvoiceTerms, reconciliationReport, include0Balances, cardIdsToFilter).ToListWithCheck();
        }

        /// <summary>
        /// Needs only the as-of date. The tax-inclusive summary rows come straight from the
        /// repository.
        /// </summary>
        public IEnumerable<IRptReceivablesSummaryWithTax> GetReceivablesSummaryWithTax(DateTime asOfDate)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetReceivablesSummaryWithTax(asOfDate).ToListWithCheck();
        }

        /// <summary>
        /// The two GIS reports share the same date range and status parameters, each forwarded to
        /// its own repository method.
        /// </summary>
        public IEnumerable<IRptGISCustomer> GetGISCustomerList(DateTime fromDate, DateTime toDate, SaleReportStatus status)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetGISCustomerList(fromDate, toDate, status).ToListWithCheck();
        }

        public IEnumerable<IRptGISSale> GetGISSaleList(DateTime fromDate, DateTime toDate, SaleReportStatus status)
        {
            return new PresentationSalesReportsRepository(CompanyFile).GetGISSaleList(fromDate, toDate, status).ToListWithCheck();
        }
    }
}
