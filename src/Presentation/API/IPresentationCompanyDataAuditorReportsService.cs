using System;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Checks of the company-data auditor: each answers whether a company file has exceptions of
    /// one kind (reconciliations out of balance, future-dated, prepaid or deposit transactions,
    /// tax and job exceptions).
    /// </summary>
    public interface IPresentationCompanyDataAuditorReportsService : IService
    {
        bool PayablesReconciliationExceptionsExist(DateTime asAt);

        bool ReceivablesReconciliationExceptionsExist(DateTime asAt);

        bool InventoryValueReconciliationExceptionsExist(DateTime asAt);

        bool FutureDatedTransactionsExist(DateTime AsAt);

        bool PrepaidTransactionsExist(DateTime fromDate, DateTime toDate);

        bool DepositTransactionsExist(DateTime fromDate, DateTime toDate);

        bool AuditTrailChangesExist(DateTime fromDate, DateTime toDate);

        bool PayrollLiabilityReconciliationExceptionsExist(DateTime asAt);

        bool TaxAmountVarianceSalesExist(DateTime fromDate, DateTime toDate);

        bool TaxAmountVariancePurchasesExist(DateTime fromDate, DateTime toDate);

        bool TaxCodeExceptionsCashExist(DateTime fromDate, DateTime toDate);

        bool TaxCodeExceptionsInvoiceExist(DateTime fromDate, DateTime toDate);

        bool TaxCodeReconciliationExceptionsExist(DateTime fromDate, DateTime toDate);

        bool JobExceptionsCashExist(DateTime fromDate, DateTime toDate);

        bool JobExceptionsInvoiceExist(DateTime fromDate, DateTime toDate);
    }
}
