using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the sales tax reports of a company file: the tax code lists, exceptions, reconciliation and variance, and the New Zealand GST return.
    /// </summary>
    public interface IPresentationGstSalesTaxReportsService
    {
        /// <summary>The checks of the options of a GST return; an error stops the return.</summary>
        IEnumerable<IValidationResult> Validate(INZGSTReturnOptions options);

        IRptNZGSTReturnForm GetNZGSTReturnForm(INZGSTReturnOptions options);

        IEnumerable<IRptTaxCodeExceptions> GetTaxCodeExceptionsCashList(DateTime fromDate, DateTime toDate, int transactionType, Period13Options option);

        IEnumerable<IRptTaxCodeExceptionsInvoice> GetTaxCodeExceptionsInvoiceList(DateTime fromDate, DateTime toDate, int transactionType, SalePurchaseReportStatus status, int defaultCodeType);

        IEnumerable<IRptTaxLinkedAccount> GetRptTaxLinkedAccountList();

        IEnumerable<IRptTaxInformationReconciliation> GetTaxInformationReconciliationSummaryList(DateTime from, DateTime to, Period13Options option);

        IEnumerable<IRptTaxInformationReconciliationDetail> GetTaxInformationReconciliationDetailList(DateTime from, DateTime to, Period13Options option);

        IEnumerable<IRptTaxAmountVariance> GetTaxAmountVarianceList(DateTime from, DateTime to, Period13Options option);

        IEnumerable<IRptTransactionTaxCodes> GetTransactionTaxCodes(DateTime from, DateTime to, Period13Options option, int? sourceJournalType);

        IEnumerable<IRptTransactionTaxCodesParent> GetTransactionTaxCodesParent(int recId);

        IEnumerable<ITaxCodeList> GetTaxlist();

        IEnumerable<IRptTaxCodeList> GetRptTaxCodeList();
    }
}
