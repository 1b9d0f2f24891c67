/*
 * Declares the general queries that windows read. They cover account, category, job and setup
 * lists, find-transactions searches, bank deposit and electronic payment preparation, checks on
 * business events, recurring schedules, alerts, and lookups from a uid to a record id. Find
 * searches return one of two row types, debit and credit lines or charges and payments, depending
 * on what they search by.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// The general presentation service: the lists and summaries that the program's windows read,
    /// the find-transactions searches and the checks on business events.
    /// </summary>
    public interface IPresentationService : IService
    {
        IEnumerable<IAccountSummary> GetAccountSummary();

        IEnumerable<IDefaultAccountSummary> GetDefaultAccountsList();

        /// <summary>
        /// The job, category, item and account searches share one shape and return debit and credit
        /// lines. Each takes a nullable key, an optional date range, source journal, event id
        /// range, amount range, memo and Period13Options.
        /// </summary>
        IEnumerable<IFindTransactionDebitCredit> FindTransactionsByJob(int? jobId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);

        IEnumerable<IFindTransactionDebitCredit> FindTransactionsByCategory(int? categoryId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);

        IEnumerable<IFindTransactionDebitCredit> FindTransactionsByItem(int? itemId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);

        IEnumerable<IFindTransactionDebitCredit> FindTransactionsByAccount(int? accountId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);

        /// <summary>
        /// Invoice and bill searches return charges and payments instead. The by-number forms take
        /// nullable event and order ids and no dates, while the by-date forms take required dates.
        /// </summary>
        IEnumerable<IFindTransactionChargesPayments> FindTransactionsByInvoiceNum(int? saleEventId, int? saleOrderId, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);

        IEnumerable<IFindTransactionChargesPayments> FindTransactionsByInvoiceDate(DateTime dateFrom, DateTime dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);

        IEnumerable<IFindTransactionChargesPayments> FindTransactionsByBillNum(int? purchaseEventId, int? purchaseOrderId, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);

        IEnumerable<IFindTransactionChargesPayments> FindTransactionsByBillDate(DateTime dateFrom, DateTime dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);

        /// <summary>
        /// Only the payroll category search takes two keys: a payroll category and an employee.
        /// </summary>
        IEnumerable<IFindTransactionDebitCredit> FindTransactionsByPayrollCategory(int? payrollCategoryId, int? employeeId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options);

        IEnumerable<IPrepareElectronicPaymentSummary> GetPrepareElectronicPaymentSummary(ElectronicPaymentTypes type);

        /// <summary>
        /// The four overloads take progressively more arguments: none, an end date, an end date
        /// with one payment method, or an end date with a set of payment methods.
        /// </summary>
        IEnumerable<IPrepareBankDepositSummary> GetPrepareBankDepositSummary();

        IEnumerable<IPrepareBankDepositSummary> GetPrepareBankDepositSummary(DateTime endDate);

        IEnumerable<IPrepareBankDepositSummary> GetPrepareBankDepositSummary(DateTime endDate, string paymentMethod);

        IEnumerable<IPrepareBankDepositSummary> GetPrepareBankDepositSummary(DateTime endDate, string[] paymentMethods);

        /// <summary>
        /// This overload keys on a payment event id instead of ElectronicPaymentTypes.
        /// </summary>
        IEnumerable<IPrepareElectronicPaymentSummary> GetPrepareElectronicPaymentSummary(int paymentEventID);

        IEnumerable<IBankRegisterSummary> GetBankRegisterSummary(int accountId, DateTime from, DateTime to);

        /// <summary>
        /// The validity checks each take a record id; the timesheet check also takes isTimesheet,
        /// so one method serves both values of that flag.
        /// </summary>
        bool IsValidPurchaseOrder(int recordId);

        bool IsValidPurchaseQuote(int recordId);

        bool IsValidTimesheetEntry(int recordId, bool isTimesheet);

        bool IsValidSaleOrder(int recordId);

        bool IsValidSaleQuote(int recordId);

        IBaseBusinessEventSummary GetBaseBusinessEventSummaryById(int id);

        int[] GetUnPurgeTransactionIdForCard(int cardId);

        bool BankDepositOriginalEventIsNull(int businessEventId);

        /// <summary>
        /// sourceJournals is a params array, so callers can list any number of journal types
        /// inline. accountId is nullable, while the date range is required.
        /// </summary>
        bool BusinessEventJournalExist(int businessEventId, DateTime dateFrom, DateTime dateTo, int? accountId, params SourceJournalType[] sourceJournals);

        IEnumerable<IOpenSaleList> GetOpenSaleEvents();

        IEnumerable<IOpenPurchaseList> GetOpenPurchaseEvents();

        /// <summary>
        /// GetRecurringTransactions takes no filter, while the methods below split recurring
        /// schedules by kind. GetDueReminders takes a due date and a user id.
        /// </summary>
        IEnumerable<IScheduleList> GetRecurringTransactions();

        IEnumerable<IScheduleList> GetDueReminders(DateTime dueDate, int userId);

        IEnumerable<IScheduleList> GetRecurringTransactionsExceptSalesPurchases();

        IEnumerable<IScheduleList> GetRecurringPurchases();

        IEnumerable<IScheduleList> GetRecurringSales();

        IEnumerable<IScheduleList> GetRecurringGeneralAccounting();

        IEnumerable<IScheduleList> GetRecurringTransferMoney();

        IEnumerable<IScheduleList> GetRecurringCashPayments();

        IEnumerable<IScheduleList> GetRecurringCashReceipts();

        /// <summary>
        /// Each returns the ids of schedules for one template id, with one method per template
        /// kind.
        /// </summary>
        IEnumerable<int> GetSchedulesByEventTemplateId(int templateId);

        IEnumerable<int> GetSchedulesBySaleOrderTemplateId(int templateId);

        IEnumerable<int> GetSchedulesBySaleQuoteTemplateId(int templateId);

        IEnumerable<int> GetSchedulesByPurchaseOrderTemplateId(int templateId);

        IEnumerable<int> GetSchedulesByPurchaseQuoteTemplateId(int templateId);

        IEnumerable<int> GetSchedulesByTransferMoneyTemplateId(int templateId);

        IEnumerable<IOpenPurchaseList> GetExpiringDiscounts();

        IEnumerable<ISaleOrderList> GetSaleOrders();

        IEnumerable<IPurchaseOrderList> GetPurchaseOrders();

        IEnumerable<IStockAlertList> GetStockAlert();

        IEnumerable<IStockAlertList> GetActiveStockAlertData();

        IEnumerable<IContactAlertList> GetContactAlert();

        bool JournalTransactionHasReconciledLineItemByBusinessEventId(int businessEventId);

        BusinessEventApprovedReconciledStatus GetBusinessEventApprovedReconciledStatus(int businessEventId);

        /// <summary>
        /// Each uid lookup returns a nullable id, so a caller must handle the case where no id
        /// comes back.
        /// </summary>
        int? GetRecordIdByUid(Guid uid);

        int? GetPurchaseQuoteIdByUid(Guid uid);

        int? GetPurchaseOrderIdByUid(Guid uid);

        int? GetSaleQuoteIdByUid(Guid uid);

        int? GetSaleOrderIdByUid(Guid uid);

        /// <summary>
        /// The two GetUnreconciledJournalTransactions overloads differ only by filter type, each
        /// written with its full namespace, and return different line summaries.
        /// </summary>
        IEnumerable<IBankFeedsFindTransactionJournalLineSummary> GetUnreconciledJournalTransactions(VALNEVIK.Huxley.API.BankFeeds.IBankFeedsFindTransactionFilter filter);

        IEnumerable<IReconcileTransactionJournalLineSummary> GetUnreconciledJournalTransactions(VALNEVIK.Huxley.API.Entities.IReconcileAccountsFilter filter);

        bool AnyForeignCurrencyJournalTransactions();

        IEnumerable<ICategorySummary> GetCategorySummary();

        IEnumerable<ICardJob> GetCardJobs(int cardId);

        IEnumerable<IJobSummary> GetJobSummary();

        IEnumerable<IJobReimburseSummary> GetJobReimburseSummary(int jobId, bool isReimbursed);

        IEnumerable<ICustomerReimburseSummary> GetCustomerReimburseSummary(int cardId, bool isReimbursed);

        IEnumerable<ICustomFormSummary> GetCustomFormSummary();

        IEnumerable<ITaxCodeSummary> GetTaxCodeSummary();

        IEnumerable<IShippingMethodSummary> GetShippingMethodSummary();

        IEnumerable<ICommentSummary> GetCommentSummary();

        IEnumerable<IReferralSourceSummary> GetReferralSourceSummary();

        IEnumerable<IPaymentMethodSummary> GetPaymentMethodSummary();

        IEnumerable<IPaymentMethodList> GetPaymentMethodList();

        /// <summary>
        /// Recurring cash receipt and payment totals are plain decimals over a required start and
        /// end date.
        /// </summary>
        decimal GetTotalRecurringCashReceipt(DateTime startDate, DateTime endDate);

        decimal GetTotalRecurringCashPayment(DateTime startDate, DateTime endDate);

        IEnumerable<IReportBatchSummary> GetReportBatchSummaryList();

        /// <summary>
        /// Takes an IList of nullable ids rather than plain ints.
        /// </summary>
        IEnumerable<IBusinessEventStateSummary> GetBusinessEventsStateSummaryByIds(IList<int?> businessEventIdList);
    }
}
