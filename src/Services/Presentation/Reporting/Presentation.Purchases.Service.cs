/*
 * Serves purchase and payables report data for one company file. Each request goes to a new
 * PresentationPurchasesReportsRepository built over CompanyFile. Most methods pass their arguments
 * straight through and run the repository result through ToListWithCheck before returning it. The
 * three composite methods also build a PresentationCommonReportsRepository and attach custom
 * lists, custom list values and custom fields to the report records. Calls can come in any order,
 * since the only state kept between them is the company file given to the constructor.
 */
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Purchases;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Registered under IPresentationPurchasesReportsService with ProductCode.All and
    /// ComplianceRegion.All, and also marked as that interface's endpoint contract.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationPurchasesReportsService), ProductCode.All, ComplianceRegion.All)]
    [EndpointContract(typeof(IPresentationPurchasesReportsService))]
    public class PresentationPurchasesReportsService : IPresentationPurchasesReportsService
    {
        /// <summary>
        /// The company file is stored without a null check; if it is null, reading Application will
        /// throw a NullReferenceException.
        /// </summary>
        public PresentationPurchasesReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Read through CompanyFile on every access rather than stored, so nothing here is cached.
        /// </summary>
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        /// <summary>
        /// Only the constructor assigns this, and every repository created below is built over this
        /// same instance.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// selectedCards defaults to null and is handed to the repository unchanged; what null
        /// means for card filtering is decided there.
        /// </summary>
        public IEnumerable<IRptSupplierPurchasesSummary> GetSupplierPurchaseSummary(DateTime fromDate, DateTime toDate, PurchaseReportStatus status, IEnumerable<int> selectedCards = null)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetSupplierPurchaseSummary(fromDate, toDate, status, selectedCards).ToListWithCheck();
        }

        /// <summary>
        /// Builds the detail composite in two parts. The records come from the purchases repository
        /// for the date range and status. The custom lists, list values and fields come from the
        /// common repository for both supplier and employee types.
        /// </summary>
        public IRptSupplierPurchasesDetailComposite GetSupplierPurchaseDetail(DateTime fromDate, DateTime toDate, PurchaseReportStatus status)
        {
            var commonRepository = new PresentationCommonReportsRepository(CompanyFile);
            var rptDetailComposite = new RptSupplierPurchasesDetailComposite();
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            rptDetailComposite.Records = repository.GetSupplierPurchaseDetail(fromDate, toDate, status).ToListWithCheck();
            // Lists and list values take CustomListType values while fields take CustomFieldType
            // values; keep the type sets of the three lookups in step when changing them.
            rptDetailComposite.CustomLists = commonRepository.GetCustomLists(new[] { CustomListType.Supplier, CustomListType.Employee });
            rptDetailComposite.CustomListValues = commonRepository.GetCustomListValues(new[] { CustomListType.Supplier, CustomListType.Employee });
            rptDetailComposite.CustomFields = commonRepository.GetCustomFields(new[] { CustomFieldType.Supplier, CustomFieldType.Employee });
            return rptDetailComposite;
        }

        /// <summary>
        /// Same shape as GetSupplierPurchaseDetail, but only the date range filters the records and
        /// the custom data is limited to supplier types.
        /// </summary>
        public IRptSupplierAnalysePurchasesComposite GetSupplierAnalysePurchases(DateTime fromDate, DateTime toDate)
        {
            var commonRepository = new PresentationCommonReportsRepository(CompanyFile);
            var rptDetailComposite = new RptSupplierAnalysePurchasesComposite();
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            rptDetailComposite.Records = repository.GetSupplierAnalysePurchases(fromDate, toDate).ToListWithCheck();
            rptDetailComposite.CustomLists = commonRepository.GetCustomLists(new[] { CustomListType.Supplier });
            rptDetailComposite.CustomListValues = commonRepository.GetCustomListValues(new[] { CustomListType.Supplier });
            rptDetailComposite.CustomFields = commonRepository.GetCustomFields(new[] { CustomFieldType.Supplier });
            return rptDetailComposite;
        }

        /// <summary>
        /// Takes two date ranges, fromDate/toDate and selectedFromDate/selectedFoDate, and passes
        /// them to the repository in that order; all four are DateTime, so swapped arguments still
        /// compile.
        /// </summary>
        public IEnumerable<IRptSupplierAnalysePurchasesFYComparison> GetSupplierAnalysePurchasesFYComparison(DateTime fromDate, DateTime toDate, DateTime selectedFromDate, DateTime selectedFoDate)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetSupplierAnalysePurchasesFYComparison(fromDate, toDate, selectedFromDate, selectedFoDate).ToListWithCheck();
        }

        public IEnumerable<IRptSupplierAnalysePurchasesMultiPeriod> GetSupplierAnalysePurchasesMultiPeriod(DateTime fromDate, DateTime toDate)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetSupplierAnalysePurchasesMultiPeriod(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// Unlike the other composites, Records here is assigned the repository result directly,
        /// without a ToListWithCheck call.
        /// </summary>
        public IRptPurchaseRegisterDetailComposite GetPurchaseRegisterDetail(DateTime fromDate, DateTime toDate)
        {
            var commonRepository = new PresentationCommonReportsRepository(CompanyFile);
            var rptDetailComposite = new RptPurchaseRegisterDetailComposite();
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            rptDetailComposite.Records = repository.GetPurchaseRegisterDetail(fromDate, toDate);
            rptDetailComposite.CustomLists = commonRepository.GetCustomLists(new[] { CustomListType.Supplier });
            rptDetailComposite.CustomListValues = commonRepository.GetCustomListValues(new[] { CustomListType.Supplier });
            rptDetailComposite.CustomFields = commonRepository.GetCustomFields(new[] { CustomFieldType.Supplier });
            return rptDetailComposite;
        }

        public IEnumerable<IRptPurchaseRegisterOpenItemReceipts> GetPurchaseRegisterOpenItemReceipts(DateTime fromDate, DateTime toDate)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetPurchaseRegisterOpenItemReceipts(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// asOfDate is the only filter for both to-do list queries that follow.
        /// </summary>
        public IEnumerable<IRptToDoListPayables> GetToDoListPayables(DateTime asOfDate)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetToDoListPayables(asOfDate).ToListWithCheck();
        }

        public IEnumerable<IRptToDoListExpiringDiscounts> GetToDoListExpiringDiscounts(DateTime asOfDate)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetToDoListExpiringDiscounts(asOfDate).ToListWithCheck();
        }

        /// <summary>
        /// sourceJournal and selectedCards are passed through as given; unlike
        /// GetSupplierPurchaseSummary, selectedCards has no default value here, so callers must
        /// supply it.
        /// </summary>
        public IEnumerable<IRptPurchaseBillTransactions> GetPurchaseBillTransactions(DateTime fromDate, DateTime toDate, int sourceJournal, IEnumerable<int> selectedCards)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetPurchaseBillTransactions(fromDate, toDate, sourceJournal, selectedCards).ToListWithCheck();
        }

        /// <summary>
        /// Takes no filters, so the repository alone decides which bills are listed.
        /// </summary>
        public IEnumerable<IRptPurchaseBillTransactions> GetPurchaseBillList()
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetPurchaseBillList().ToListWithCheck();
        }

        public IEnumerable<IRptSupplierPayments> GetSupplierPayments(DateTime fromDate, DateTime toDate)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetSupplierPayments(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// The three flags are all bool and are forwarded by position, so their order must match
        /// the repository signature; GetAgeingDetail below takes the same arguments in the same
        /// order.
        /// </summary>
        public IEnumerable<IRptPayablesAgeingSummary> GetAgeingSummary(DateTime asOfDate, bool useBillTerms, bool reconciliationReport, bool include0Balances)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetAgeingSummary(asOfDate, useBillTerms, reconciliationReport, include0Balances).ToListWithCheck();
        }

        public IEnumerable<IRptPayablesAgeingDetail> GetAgeingDetail(DateTime asOfDate, bool useBillTerms, bool reconciliationReport, bool include0Balances)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetAgeingDetail(asOfDate, useBillTerms, reconciliationReport, include0Balances).ToListWithCheck();
        }

        /// <summary>
        /// Returns the repository result as it comes, with no ToListWithCheck call.
        /// </summary>
        public IEnumerable<IRptPayablesSummaryWithTax> GetPayablesSummaryWithTax(DateTime asOfDate)
        {
            var repository = new PresentationPurchasesReportsRepository(CompanyFile);
            return repository.GetPayablesSummaryWithTax(asOfDate);
        }
    }
}
