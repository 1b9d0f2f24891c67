/*
 * Answers yes-or-no questions for a company data audit: whether a given exception or
 * reconciliation check finds anything for a date or date range. Each method creates a new
 * repository over CompanyFile, runs the full report query and reduces the result to a bool. That
 * bool comes from a nonzero out-of-balance amount, from any row at all, or from rows that pass a
 * filter. Queries that take a period 13 option are run with Actual. The company file is the only
 * state, so the checks are independent and need no particular call order.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using API = VALNEVIK.Huxley.API;

    [RegisterProfiledType(typeof(IPresentationCompanyDataAuditorReportsService), ProductCode.All)]
    [EndpointContract(typeof(IPresentationCompanyDataAuditorReportsService))]
    public class PresentationCompanyDataAuditorReportsService : IPresentationCompanyDataAuditorReportsService
    {
        public PresentationCompanyDataAuditorReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        #region IService implementation

        public IApplication Application { get { return CompanyFile.Application; } }

        public ICompanyFile CompanyFile { get; private set; }

        #endregion IService implementation

        public bool PayablesReconciliationExceptionsExist(DateTime asAt)
        {
            // Only the parent header of the reconciliation is fetched; its out-of-balance amount
            // decides the answer.
            var rpt = new PresentationAccountsReportsRepository(CompanyFile).GetExceptionsPayablesReconciliationParentHeader(asAt, API.Enums.Period13Options.Actual);
            
            // A null amount counts as no exception. For example, null or 0.00 gives false, while
            // -12.50 gives true.
            return rpt.OutOfBalanceAmount.HasValue ? rpt.OutOfBalanceAmount.Value != 0M : false;
        }

        public bool ReceivablesReconciliationExceptionsExist(DateTime asAt)
        {
            var rpt = new PresentationAccountsReportsRepository(CompanyFile).GetExceptionsReceivablesReconciliationParentHeader(asAt, API.Enums.Period13Options.Actual);

            // The same test as the payables check, written with a null comparison instead of
            // HasValue.
            return rpt.OutOfBalanceAmount != null && rpt.OutOfBalanceAmount.Value != 0M;
        }

        public bool InventoryValueReconciliationExceptionsExist(DateTime asAt)
        {
            // Any returned row counts as an exception, whatever its contents.
            var rpt = new PresentationAccountsExceptionReportsRepository(CompanyFile).GetExceptionsInventoryValueReconciliationViewModels(asAt, API.Enums.Period13Options.Actual);

            return rpt.Any();
        }

        public bool FutureDatedTransactionsExist(DateTime AsAt)
        {
            var rpt = new PresentationAccountsExceptionReportsRepository(CompanyFile).GetExceptionsFutureDatedTransactions(AsAt, API.Enums.Period13Options.Actual);

            return rpt.Any();
        }

        public bool PrepaidTransactionsExist(DateTime fromDate, DateTime toDate)
        {
            // Any prepaid row in the range makes this true.
            var rpt = new PresentationAccountsExceptionReportsRepository(CompanyFile).GetExceptionsPrepaidTransactions(fromDate, toDate, 0);

            return rpt.Any();
        }

        public bool DepositTransactionsExist(DateTime fromDate, DateTime toDate)
        {
            var rpt = new PresentationAccountsExceptionReportsRepository(CompanyFile).GetExceptionsDepositTransactions(fromDate, toDate);

            return rpt.Any();
        }

        public bool AuditTrailChangesExist(DateTime fromDate, DateTime toDate)
        {
            // Always returns false without querying anything, whatever range is given.
            return false;
        }

        public bool PayrollLiabilityReconciliationExceptionsExist(DateTime asAt)
        {
            var rpt = new PresentationAccountsReportsRepository(CompanyFile).GetExceptionsPayrollLiabilitiesReconciliation(asAt, API.Enums.Period13Options.Actual);

            // A row counts only when its accrued payroll amount differs from its account balance.
            // For example, accrued 1200 against a balance of 1150 leaves 50, which gives true;
            // equal figures are ignored.
            return rpt.Any(x => x.AccruedPayrollAmt - x.AcctBalance != 0);
        }
        
        /// <summary>
        /// The sales check delegates to the shared private overload with isSale set to true.
        /// </summary>
        public bool TaxAmountVarianceSalesExist(DateTime fromDate, DateTime toDate)
        {
            return TaxAmountVariancePurchasesExist(fromDate, toDate, true);
        }

        /// <summary>
        /// The purchases check uses the same overload with isSale set to false, so both run the
        /// identical variance query.
        /// </summary>
        public bool TaxAmountVariancePurchasesExist(DateTime fromDate, DateTime toDate)
        {
            return TaxAmountVariancePurchasesExist(fromDate, toDate, false);
        }

        /// <summary>
        /// The variance list is fetched once and then filtered by direction. The sales side takes
        /// Sales, ReversedPurchases and collected TimeBilling rows. The purchase side takes
        /// Purchases, ReversedSales and uncollected TimeBilling rows. IsCollected therefore puts
        /// each TimeBilling row on exactly one side.
        /// </summary>
        bool TaxAmountVariancePurchasesExist(DateTime fromDate, DateTime toDate, bool isSale)
        {
            var rpt = new PresentationGstSalesTaxReportsRepository(CompanyFile).GetTaxAmountVarianceList(fromDate, toDate, API.Enums.Period13Options.Actual);

            // A matching row counts only if its calculated and posted tax differ. For example,
            // calculated 10.00 and posted 9.99 gives true.
            if (isSale)
                return rpt.Any(a => (a.EventType == API.Entities.BusinessEventType.Sales || a.EventType == API.Entities.BusinessEventType.ReversedPurchases || (a.EventType == API.Entities.BusinessEventType.TimeBilling && a.IsCollected)) && a.CalculatedTax - a.PostedTax != 0M);

            return rpt.Any(a => (a.EventType == API.Entities.BusinessEventType.Purchases || a.EventType == API.Entities.BusinessEventType.ReversedSales || (a.EventType == API.Entities.BusinessEventType.TimeBilling && !a.IsCollected)) && a.CalculatedTax - a.PostedTax != 0M);
        }

        public bool TaxCodeExceptionsCashExist(DateTime fromDate, DateTime toDate)
        {
            var rpt = new PresentationGstSalesTaxReportsRepository(CompanyFile).GetTaxCodeExceptionsCashList(fromDate, toDate, 0, API.Enums.Period13Options.Actual);

            return rpt.Any();
        }

        public bool TaxCodeExceptionsInvoiceExist(DateTime fromDate, DateTime toDate)
        {
            // ShowAll means the sale or purchase status excludes no rows from the invoice-basis
            // check.
            var rpt = new PresentationGstSalesTaxReportsRepository(CompanyFile).GetTaxCodeExceptionsInvoiceList(fromDate, toDate, 0, SalePurchaseReportStatus.ShowAll, 1);

            return rpt.Any();
        }

        public bool TaxCodeReconciliationExceptionsExist(DateTime fromDate, DateTime toDate)
        {
            var rpt = new PresentationAccountsReportsRepository(CompanyFile).GetExceptionsTaxCodeReconciliationViewModels(fromDate, toDate, API.Enums.Period13Options.Actual);

            // The check is true if any tax code's parent data is out of balance by a nonzero
            // amount.
            return rpt.Any(x => x.parentData.OutOfBalanceAmount != 0M);
        }

        public bool JobExceptionsCashExist(DateTime fromDate, DateTime toDate)
        {
            // The progress flags are OR-ed into one mask, so jobs that are not started, in
            // progress or complete are all included. Rows flagged IsBalanceSheet are then ignored.
            var rpt = new PresentationJobsReportsRepository(CompanyFile).GetJobExceptionsCashList(fromDate, toDate, (int) (API.Enums.JobProgressOptions.NotStarted | API.Enums.JobProgressOptions.InProgress | API.Enums.JobProgressOptions.Complete), API.Enums.Period13Options.Actual);

            return rpt.Any(x => !x.IsBalanceSheet);
        }

        public bool JobExceptionsInvoiceExist(DateTime fromDate, DateTime toDate)
        {
            // Uses the same progress mask as the cash check, with ShowAll status, and likewise
            // skips balance sheet rows.
            var rpt = new PresentationJobsReportsRepository(CompanyFile).GetJobExceptionsInvoiceList(fromDate, toDate, (int)(API.Enums.JobProgressOptions.NotStarted | API.Enums.JobProgressOptions.InProgress | API.Enums.JobProgressOptions.Complete), SalePurchaseReportStatus.ShowAll);

            return rpt.Any(x => !x.IsBalanceSheet);
        }
    }
}
