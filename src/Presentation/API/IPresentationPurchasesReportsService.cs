/*
 * Declares the queries behind the purchases reports, each returning report rows or a composite for
 * the given dates and options. Most take a fromDate and toDate pair, while the ageing, payables
 * and to-do queries take a single asOfDate.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// The purchases reports of a company file: purchases by supplier, the purchases register,
    /// bill transactions, supplier payments, payables ageing and the payables to-do lists.
    /// </summary>
    public interface IPresentationPurchasesReportsService : IService
    {
        /// <summary>
        /// selectedCards defaults to null, so callers may omit it. GetPurchaseBillTransactions
        /// takes the same kind of card set with no default.
        /// </summary>
        IEnumerable<IRptSupplierPurchasesSummary> GetSupplierPurchaseSummary(DateTime fromDate, DateTime toDate, PurchaseReportStatus status, IEnumerable<int> selectedCards = null);

        IRptSupplierPurchasesDetailComposite GetSupplierPurchaseDetail(DateTime fromDate, DateTime toDate, PurchaseReportStatus status);

        IRptSupplierAnalysePurchasesComposite GetSupplierAnalysePurchases(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Takes two date pairs: the report range and a selected range to compare it against.
        /// </summary>
        IEnumerable<IRptSupplierAnalysePurchasesFYComparison> GetSupplierAnalysePurchasesFYComparison(DateTime fromDate, DateTime toDate, DateTime selectedFromDate, DateTime selectedFoDate);

        IEnumerable<IRptSupplierAnalysePurchasesMultiPeriod> GetSupplierAnalysePurchasesMultiPeriod(DateTime fromDate, DateTime toDate);

        IRptPurchaseRegisterDetailComposite GetPurchaseRegisterDetail(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptPurchaseRegisterOpenItemReceipts> GetPurchaseRegisterOpenItemReceipts(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptToDoListPayables> GetToDoListPayables(DateTime asOfDate);

        IEnumerable<IRptToDoListExpiringDiscounts> GetToDoListExpiringDiscounts(DateTime asOfDate);

        IEnumerable<IRptPurchaseBillTransactions> GetPurchaseBillTransactions(DateTime fromDate, DateTime toDate, int sourceJournal, IEnumerable<int> selectedCards);

        IEnumerable<IRptPurchaseBillTransactions> GetPurchaseBillList();

        IEnumerable<IRptSupplierPayments> GetSupplierPayments(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Summary and detail ageing share the same flags: useBillTerms, reconciliationReport and
        /// include0Balances.
        /// </summary>
        IEnumerable<IRptPayablesAgeingSummary> GetAgeingSummary(DateTime asOfDate, bool useBillTerms, bool reconciliationReport, bool include0Balances);

        IEnumerable<IRptPayablesAgeingDetail> GetAgeingDetail(DateTime asOfDate, bool useBillTerms, bool reconciliationReport, bool include0Balances);

        IEnumerable<IRptPayablesSummaryWithTax> GetPayablesSummaryWithTax(DateTime asOfDate);
    }
}
