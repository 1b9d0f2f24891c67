using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Selects the forms to print or to email: cheques, remittance advices, statements, invoices,
    /// purchase orders and receipts.
    /// </summary>
    public interface IPresentationPrintEmailService : IService
    {
        /// <summary>The cheques of the chosen kinds in the date, account and cheque number range.</summary>
        IEnumerable<IPrintingChequeSummary> GetPrintingChequeSummaries(int? accountId, string chequeFromId, string chequeToId, ChequeTypeFilter chequeTypeFilter, DateTime? fromDate, DateTime? toDate, bool selectUnprintedOnly);

        /// <summary>The remittance advices of supplier bill payments to print.</summary>
        IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForPayBills(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly);

        /// <summary>The remittance advices of customer refunds to print.</summary>
        IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForRefunds(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly);

        /// <summary>The remittance advices of cash payments to print, optionally those with one event property.</summary>
        IEnumerable<IPrintAdvicesSummary> GetPrintAdviceSummaryForCashPayments(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue);

        /// <summary>The remittance advices of supplier bill payments to email.</summary>
        IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForPayBills(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly);

        /// <summary>The remittance advices of customer refunds to email.</summary>
        IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForRefunds(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly);

        /// <summary>The remittance advices of cash payments to email, optionally those with one event property.</summary>
        IEnumerable<IPrintAdvicesEmailSummary> GetPrintAdviceEmailSummaryForCashPayments(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly, string propertyName, string propertyValue);

        /// <summary>The customers to print an activity statement for.</summary>
        IEnumerable<IPrintStatementsSummary> GetPrintStatementSummaryForActivities(IStatementSummaryFilter filter);

        /// <summary>The customers to print an invoice statement for.</summary>
        IEnumerable<IPrintStatementsSummary> GetPrintStatementSummaryForInvoices(IStatementSummaryFilter filter);

        /// <summary>The customers to email an activity statement to.</summary>
        IEnumerable<IPrintStatementsEmailSummary> GetPrintStatementEmailSummaryForActivities(IStatementSummaryFilter filter);

        /// <summary>The customers to email an invoice statement to.</summary>
        IEnumerable<IPrintStatementsEmailSummary> GetPrintStatementEmailSummaryForInvoices(IStatementSummaryFilter filter);

        /// <summary>The sales (invoices, orders or quotes) to email.</summary>
        IEnumerable<IPrintInvoicesEmailSummary> GetEmailSummaryForInvoices(IInvoiceSummaryFilter filter);

        /// <summary>The sales (invoices, orders or quotes) to print.</summary>
        IEnumerable<IPrintInvoicesSummary> GetPrintSummaryForInvoices(IInvoiceSummaryFilter filter);

        /// <summary>The purchases (bills, orders or quotes) to email.</summary>
        IEnumerable<IPrintPurchasesEmailSummary> GetEmailSummaryForPurchaseOrders(IPurchaseSummaryFilter filter);

        /// <summary>The purchases (bills, orders or quotes) to print.</summary>
        IEnumerable<IPrintPurchasesSummary> GetPrintSummaryForPurchaseOrders(IPurchaseSummaryFilter filter);

        /// <summary>The receipts to print.</summary>
        IEnumerable<IPrintReceiptsSummary> GetPrintReceipts(IReceiptSummaryFilter filter);

        /// <summary>An empty purchase filter for the caller to fill in.</summary>
        IPurchaseSummaryFilter GetNewPurchaseSummaryFilterDTO();

        /// <summary>The receipts to email.</summary>
        IEnumerable<IPrintReceiptsEmailSummary> GetEmailReceipts(IReceiptSummaryFilter filter);
    }
}
