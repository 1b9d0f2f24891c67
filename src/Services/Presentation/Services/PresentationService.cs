/*
 * Answers presentation queries for one company file, mostly by passing each call straight to a new
 * PresentationRepository built from the CompanyFile given to the constructor. The bank register
 * and bank deposit queries go to PresentationBankingRepository instead. Bank deposit summaries are
 * first turned into a list, and each summary then gets a new deposit line. The line is built by a
 * cash receipt event service that is created from the Application on first use and kept in a
 * field. The invoice and bill lookups choose between an event id and an order id, and throw when
 * neither is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.Events;
using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.API.Services.Accounting;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	[RegisterProfiledType(typeof(IPresentationService))]
	[EndpointContract(typeof(IPresentationService))]
	public class PresentationService : IPresentationService
	{
		/// <summary>
		/// Starts as null and is filled only by the CashReceiptEventService getter. After the first
		/// bank deposit line is built, the same service instance is used for the rest of this
		/// object's life.
		/// </summary>
		private IIntCashReceiptEventService _cashReceiptEventService;

		/// <summary>
		/// Only stores the company file. Repositories are not created here; each query builds its
		/// own repository from CompanyFile when it runs.
		/// </summary>
		public PresentationService(ICompanyFile companyFile)
		{
			CompanyFile = companyFile;
		}

		#region Service Implementation

		/// <summary>
		/// Read through CompanyFile on every access, so it always follows the stored company file.
		/// CashReceiptEventService uses it to create the cash receipt service.
		/// </summary>
		public IApplication Application
		{
			get { return CompanyFile.Application; }
		}

		/// <summary>
		/// The private setter is called only by the constructor, so the company file stays fixed
		/// for the life of the service.
		/// </summary>
		public ICompanyFile CompanyFile { get; private set; }

		#endregion Service Implementation

		#region Find Transactions By

		/// <summary>
		/// Like most members below, this returns whatever a new PresentationRepository gives back,
		/// with no filtering or copying added here.
		/// </summary>
		public IEnumerable<IAccountSummary> GetAccountSummary()
		{
			return PresentationRepository.GetAccountSummary();
		}

		public IEnumerable<IDefaultAccountSummary> GetDefaultAccountsList()
		{
			return PresentationRepository.GetDefaultAccountsList();
		}

		/// <summary>
		/// All filter arguments, including the null ones, reach the repository unchanged. What a
		/// null date, amount or memo filter means is decided there, not here.
		/// </summary>
		public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByJob(int? jobId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
		{
			return PresentationRepository.FindTransactionsByJob(jobId, dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
		}

		public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByCategory(int? categoryId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
		{
			return PresentationRepository.FindTransactionsByCategory(categoryId, dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
		}

		public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByItem(int? itemId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
		{
			return PresentationRepository.FindTransactionsByItem(itemId, dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
		}

		public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByAccount(int? accountId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
		{
			return PresentationRepository.FindTransactionsByAccount(accountId, dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
		}
		
		/// <summary>
		/// The event id takes priority. For example, saleEventId = 5 and saleOrderId = 9 calls
		/// FindTransactionsBySaleEventID(5, ...) and ignores the order id. The order lookup runs
		/// only when the event id is null. Neither branch receives a date range.
		/// </summary>
		public IEnumerable<IFindTransactionChargesPayments> FindTransactionsByInvoiceNum(int? saleEventId, int? saleOrderId, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
		{
			if (saleEventId.HasValue)
			{				
				return PresentationRepository.FindTransactionsBySaleEventID(saleEventId.Value, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
			}
			if (saleOrderId.HasValue)
			{
				return PresentationRepository.FindTransactionsBySaleOrderID(saleOrderId.Value, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
			}
			// At least one of the two ids must have a value. Passing both as null always ends here
			// with an ArgumentException instead of an empty result.
			throw new ArgumentException("Both SaleEventID and SaleOrderID is null");
		}

		/// <summary>
		/// Unlike the job, category, item and account searches, this takes non-nullable dates, so
		/// the caller must always give both ends of the range.
		/// </summary>
		public IEnumerable<IFindTransactionChargesPayments> FindTransactionsByInvoiceDate(DateTime dateFrom, DateTime dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
		{
			return PresentationRepository.FindTransactionsByInvoiceDate(dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
		}

		/// <summary>
		/// Same rule as the invoice lookup: a purchase event id wins over a purchase order id. For
		/// example, (12, 40) searches by event 12 only.
		/// </summary>
		public IEnumerable<IFindTransactionChargesPayments> FindTransactionsByBillNum(int? purchaseEventId, int? purchaseOrderId, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
		{
			if (purchaseEventId.HasValue)
			{
				return PresentationRepository.FindTransactionsByPurchaseEventID(purchaseEventId.Value, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
			}
			if (purchaseOrderId.HasValue)
			{
				return PresentationRepository.FindTransactionsByPurchaseOrderID(purchaseOrderId.Value, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
			}
			// This is reached only when both purchaseEventId and purchaseOrderId are null.
			throw new ArgumentException("Both PurchaseEventID and PurchaseOrderID is null");
		}

		public IEnumerable<IFindTransactionChargesPayments> FindTransactionsByBillDate(DateTime dateFrom, DateTime dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
		{
			return PresentationRepository.FindTransactionsByBillDate(dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
		}

		/// <summary>
		/// Passes both payrollCategoryId and employeeId, each of which may be null, together with
		/// the usual date, journal, event id, amount, memo and period 13 filters.
		/// </summary>
		public IEnumerable<IFindTransactionDebitCredit> FindTransactionsByPayrollCategory(int? payrollCategoryId, int? employeeId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
		{
			return PresentationRepository.FindTransactionsByPayrollCategory(payrollCategoryId, employeeId, dateFrom, dateTo, sourceJournalType, eventIdFrom, eventIdTo, amountFrom, amountTo, memo, period13Options);
		}
		#endregion

		/// <summary>
		/// Filters by payment type. The overload further down filters by one payment event id
		/// instead; both call the same-named repository method with a different argument type.
		/// </summary>
		public IEnumerable<IPrepareElectronicPaymentSummary> GetPrepareElectronicPaymentSummary(ElectronicPaymentTypes type)
		{
			return PresentationRepository.GetPrepareElectronicPaymentSummary(type);
		}

		/// <summary>
		/// All four public overloads go through the private PrepareBankDepositSummary. This one
		/// passes null for both the end date and the payment methods, so the banking repository
		/// gets no limit from this layer.
		/// </summary>
		public IEnumerable<IPrepareBankDepositSummary> GetPrepareBankDepositSummary()
		{
			return PrepareBankDepositSummary(null, null);
		}

		public IEnumerable<IPrepareBankDepositSummary> GetPrepareBankDepositSummary(DateTime endDate)
		{
			// Supplies an end date, but the payment method list is left null.
			return PrepareBankDepositSummary(endDate, null);
		}

		public IEnumerable<IPrepareBankDepositSummary> GetPrepareBankDepositSummary(DateTime endDate, string paymentMethod)
		{
			// A single method is wrapped in a one-element array. A null paymentMethod therefore
			// reaches the repository as an array holding one null, not as a null array.
			return PrepareBankDepositSummary(endDate, new[] { paymentMethod });
		}

		public IEnumerable<IPrepareBankDepositSummary> GetPrepareBankDepositSummary(DateTime endDate, string[] paymentMethods)
		{
			// The caller's array is passed on as is, whether it is null or empty.
			return PrepareBankDepositSummary(endDate, paymentMethods);
		}

		public IEnumerable<IPrepareElectronicPaymentSummary> GetPrepareElectronicPaymentSummary(int paymentEventID)
		{
			return PresentationRepository.GetPrepareElectronicPaymentSummary(paymentEventID);
		}

		/// <summary>
		/// Uses the banking repository rather than PresentationRepository. A new instance is
		/// created for each call, with the same CompanyFile.
		/// </summary>
		public IEnumerable<IBankRegisterSummary> GetBankRegisterSummary(int accountId, DateTime from, DateTime to)
		{
			return new
				PresentationBankingRepository(CompanyFile)
					.GetBankRegisterSummary(accountId, from, to);
		}

		#region Helper Methods
		public bool IsValidPurchaseOrder(int recordId)
		{
			return PresentationRepository.IsValidPurchaseOrder(recordId);
		}

		public bool IsValidPurchaseQuote(int recordId)
		{
			return PresentationRepository.IsValidPurchaseQuote(recordId);
		}

		public bool IsValidTimesheetEntry(int recordId, bool isTimesheet)
		{
			return PresentationRepository.IsValidTimesheetEntry(recordId, isTimesheet);
		}

		public bool IsValidSaleOrder(int recordId)
		{
			return PresentationRepository.IsValidSaleOrder(recordId);
		}

		public bool IsValidSaleQuote(int recordId)
		{
			return PresentationRepository.IsValidSaleQuote(recordId);
		}

		public IBaseBusinessEventSummary GetBaseBusinessEventSummaryById(int id)
		{
			return PresentationRepository.GetBaseBusinessEventSummaryById(id);
		}

		public int[] GetUnPurgeTransactionIdForCard(int cardId)
		{
			return PresentationRepository.GetUnPurgeTransactionIdForCard(cardId);
		}

		public bool BankDepositOriginalEventIsNull(int businessEventId)
		{
			return PresentationRepository.BankDepositOriginalEventIsNull(businessEventId);
		}

		/// <summary>
		/// Because sourceJournals is a params array, callers may list journal types inline or give
		/// none. Giving none passes an empty array, not null, to the repository.
		/// </summary>
		public bool BusinessEventJournalExist(int businessEventId, DateTime dateFrom, DateTime dateTo, int? accountId, params SourceJournalType[] sourceJournals)
		{
			return PresentationRepository.BusinessEventJournalExist(businessEventId, dateFrom, dateTo, accountId, sourceJournals);
		}
		
		#endregion
		#region Get Open Summaries

		public IEnumerable<IOpenSaleList> GetOpenSaleEvents()
		{
			return PresentationRepository.GetOpenSaleEvents();
		}

		public IEnumerable<IOpenPurchaseList> GetOpenPurchaseEvents()
		{
			return PresentationRepository.GetOpenPurchaseEvents();
		}

		#endregion
		#region Get Recurring Transactions

		/// <summary>
		/// ToList runs the query now and returns a list. GetDueReminders and
		/// GetRecurringTransactionsExceptSalesPurchases, below, return the repository's sequence
		/// unchanged.
		/// </summary>
		public IEnumerable<IScheduleList> GetRecurringTransactions()
		{
			return PresentationRepository.GetRecurringTransactions().ToList();
		}

		public IEnumerable<IScheduleList> GetDueReminders(DateTime dueDate, int userId)
		{
			return PresentationRepository.GetDueReminders(dueDate, userId);
		}

		public IEnumerable<IScheduleList> GetRecurringTransactionsExceptSalesPurchases()
		{
			return
				PresentationRepository.GetRecurringTransactionsExceptSalesPurchases();
		}

		public IEnumerable<IScheduleList> GetRecurringPurchases()
		{
			return PresentationRepository.GetRecurringPurchases().ToList();
		}

		public IEnumerable<IScheduleList> GetRecurringSales()
		{
			return PresentationRepository.GetRecurringSales().ToList();
		}

		public IEnumerable<IScheduleList> GetRecurringGeneralAccounting()
		{
			return PresentationRepository.GetRecurringGeneralAccounting().ToList();
		}

		public IEnumerable<IScheduleList> GetRecurringTransferMoney()
		{
			return PresentationRepository.GetRecurringTransferMoney().ToList();
		}

		public IEnumerable<IScheduleList> GetRecurringCashPayments()
		{
			return PresentationRepository.GetRecurringCashPayments().ToList();
		}

		public IEnumerable<IScheduleList> GetRecurringCashReceipts()
		{
			return PresentationRepository.GetRecurringCashReceipts().ToList();
		}

		#endregion
		#region Transaction Global Change

		/// <summary>
		/// Each of these six lookups takes a template id of a different template kind and returns
		/// the matching schedule ids from the repository.
		/// </summary>
		public IEnumerable<int> GetSchedulesByEventTemplateId(int templateId)
		{
			return PresentationRepository.GetSchedulesByEventTemplateId(templateId);
		}

		public IEnumerable<int> GetSchedulesBySaleOrderTemplateId(int templateId)
		{
			return PresentationRepository.GetSchedulesBySaleOrderTemplateId(templateId);
		}

		public IEnumerable<int> GetSchedulesBySaleQuoteTemplateId(int templateId)
		{
			return PresentationRepository.GetSchedulesBySaleQuoteTemplateId(templateId);
		}

		public IEnumerable<int> GetSchedulesByPurchaseOrderTemplateId(int templateId)
		{
			return PresentationRepository.GetSchedulesByPurchaseOrderTemplateId(templateId);
		}

		public IEnumerable<int> GetSchedulesByPurchaseQuoteTemplateId(int templateId)
		{
			return PresentationRepository.GetSchedulesByPurchaseQuoteTemplateId(templateId);
		}

		public IEnumerable<int> GetSchedulesByTransferMoneyTemplateId(int templateId)
		{
			return PresentationRepository.GetSchedulesByTransferMoneyTemplateId(templateId);
		}

		#endregion
		#region Discount Alert

		public IEnumerable<IOpenPurchaseList> GetExpiringDiscounts()
		{
			return PresentationRepository.GetExpiringDiscounts();
		}

		#endregion

		#region OpenSales Summary

		public IEnumerable<ISaleOrderList> GetSaleOrders()
		{
			return PresentationRepository.GetSaleOrders();
		}

		#endregion

		#region OpenPurchases Summary

		public IEnumerable<IPurchaseOrderList> GetPurchaseOrders()
		{
			return PresentationRepository.GetPurchaseOrders();
		}
		#endregion

		#region Stock Alert Summary

		public IEnumerable<IStockAlertList> GetStockAlert()
		{
			return PresentationRepository.GetStockAlert();
		}
		public IEnumerable<IStockAlertList> GetActiveStockAlertData()
		{
			return PresentationRepository.GetActiveStockAlertData();
		}

		public IEnumerable<IContactAlertList> GetContactAlert()
		{
			return PresentationRepository.GetContactAlert();
		}
		#endregion
		#region Event Modified Check

		/// <summary>
		/// The repository method it calls is named ...ByBusinessId, but the same business event id
		/// is passed through unchanged.
		/// </summary>
		public bool JournalTransactionHasReconciledLineItemByBusinessEventId(int businessEventId)
		{
			return PresentationRepository.JournalTransactionHasReconciledLineItemByBusinessId(businessEventId);
		}

		public BusinessEventApprovedReconciledStatus GetBusinessEventApprovedReconciledStatus(int businessEventId)
		{
			return PresentationRepository.GetBusinessEventApprovedReconciledStatus(businessEventId);
		}

		#endregion

		#region Get Record Id By UID

		/// <summary>
		/// The repository's nullable result is returned as it is; this layer adds no handling for a
		/// uid that matches nothing.
		/// </summary>
		public int? GetRecordIdByUid(Guid uid)
		{
			return PresentationRepository.GetRecordIdByUid(uid);
		}

		public int? GetPurchaseQuoteIdByUid(Guid uid)
		{
			return PresentationRepository.GetPurchaseQuoteIdByUid(uid);
		}

		public int? GetPurchaseOrderIdByUid(Guid uid)
		{
			return PresentationRepository.GetPurchaseOrderIdByUid(uid);
		}

		public int? GetSaleQuoteIdByUid(Guid uid)
		{
			return PresentationRepository.GetSaleQuoteIdByUid(uid);
		}

		public int? GetSaleOrderIdByUid(Guid uid)
		{
			return PresentationRepository.GetSaleOrderIdByUid(uid);
		}

		#endregion

		#region Bank Feeds - Unreconciled Transaction List

		/// <summary>
		/// Overloads the reconcile variant below. Which one runs depends on the compile-time type
		/// of the filter: a bank feeds filter gets bank feed line summaries, and a reconcile filter
		/// gets reconcile line summaries.
		/// </summary>
		public IEnumerable<IBankFeedsFindTransactionJournalLineSummary> GetUnreconciledJournalTransactions(VALNEVIK.Huxley.API.BankFeeds.IBankFeedsFindTransactionFilter filter)
		{
			return PresentationRepository.GetUnreconciledJournalTransactions(filter);
		}

		#endregion

		#region Reconcile - Unreconciled Transaction List

		/// <summary>
		/// Chosen when the argument's static type is IReconcileAccountsFilter. The overload above
		/// handles the bank feeds filter type.
		/// </summary>
		public IEnumerable<IReconcileTransactionJournalLineSummary> GetUnreconciledJournalTransactions(VALNEVIK.Huxley.API.Entities.IReconcileAccountsFilter filter)
		{
			return PresentationRepository.GetUnreconciledJournalTransactions(filter);
		}

		#endregion

		#region MulticurrencyUtils
		public bool AnyForeignCurrencyJournalTransactions()
		{
			return PresentationRepository.AnyForeignCurrencyJournalTransactions();
		}
		#endregion

		#region Category Summary
		public IEnumerable<ICategorySummary> GetCategorySummary()
		{
			return PresentationRepository.GetCategorySummary();
		}
		#endregion
		
		#region CardJobs
		public IEnumerable<ICardJob> GetCardJobs(int cardId)
		{
			return PresentationRepository.GetCardJobs(cardId);
		}
		#endregion
		
		#region Job Summary
		public IEnumerable<IJobSummary> GetJobSummary()
		{
			return PresentationRepository.GetJobSummary();
		}
		#endregion Job Summary

		#region Job Summary
		/// <summary>
		/// The isReimbursed flag goes unchanged to the repository together with the job id.
		/// GetCustomerReimburseSummary follows the same pattern, keyed by card id.
		/// </summary>
		public IEnumerable<IJobReimburseSummary> GetJobReimburseSummary(int jobId, bool isReimbursed)
		{
			return PresentationRepository.GetJobReimburseSummary(jobId, isReimbursed);
		}

		#endregion Job Summary

		#region Customer Summary
		public IEnumerable<ICustomerReimburseSummary> GetCustomerReimburseSummary(int cardId, bool isReimbursed)
		{
			return PresentationRepository.GetCustomerReimburseSummary(cardId, isReimbursed);
		}

		#endregion Customer Summary
		
		#region Custom Form Summary
		public IEnumerable<ICustomFormSummary> GetCustomFormSummary()
		{
			return PresentationRepository.GetCustomFormSummary();
		}
		#endregion Custom Form Summary

		#region TaxCode Summary
		public IEnumerable<ITaxCodeSummary> GetTaxCodeSummary()
		{
			return PresentationRepository.GetTaxCodeSummary();
		}
		#endregion TaxCode Summary

		#region ShippingMethod Summary
		public IEnumerable<IShippingMethodSummary> GetShippingMethodSummary()
		{
			return PresentationRepository.GetShippingMethodSummary();
		}
		#endregion ShippingMethod Summary
		#region Comment Summary
		public IEnumerable<ICommentSummary> GetCommentSummary()
		{
			return PresentationRepository.GetCommentSummary();
		}
        #endregion Comment Summary
        #region Referral Source Summary
        public IEnumerable<IReferralSourceSummary> GetReferralSourceSummary()
        {
            return PresentationRepository.GetReferralSourceSummary();
        }
        #endregion Referral Source Summary

        #region Payment Method Summary
        public IEnumerable<IPaymentMethodSummary> GetPaymentMethodSummary()
        {
            return PresentationRepository.GetPaymentMethodSummary();
        }

        public IEnumerable<IPaymentMethodList> GetPaymentMethodList()
        {
            return PresentationRepository.GetPaymentMethodList();
        }
        #endregion

        #region Dashboard
        /// <summary>
        /// Gives the start and end dates unchanged to the repository and returns its decimal total.
        /// The payment counterpart below works the same way.
        /// </summary>
        public decimal GetTotalRecurringCashReceipt(DateTime startDate, DateTime endDate)
        {
            return PresentationRepository.GetTotalRecurringCashReceipt(startDate, endDate);
        }

        public decimal GetTotalRecurringCashPayment(DateTime startDate, DateTime endDate)
        {
            return PresentationRepository.GetTotalRecurringCashPayment(startDate, endDate);
        }

        #endregion

        #region Report Batch
        public IEnumerable<IReportBatchSummary> GetReportBatchSummaryList()
        {
            return PresentationRepository.GetReportBatchSummaryList();
        }
        #endregion
        /// <summary>
        /// The id list may contain null entries because of its int? element type. It is passed to
        /// the repository without being checked or reduced to unique ids.
        /// </summary>
        public IEnumerable<IBusinessEventStateSummary> GetBusinessEventsStateSummaryByIds(IList<int?> businessEventIdList)
        {
            return PresentationRepository.GetBusinessEventsStateSummaryByIds(businessEventIdList);
        }

        /// <summary>
        /// Each read builds a new repository, so every public call works with its own instance and
        /// no repository state is shared between calls.
        /// </summary>
        private PresentationRepository PresentationRepository
		{
			get { return new PresentationRepository(CompanyFile); }
		}

		#region Helpers

		/// <summary>
		/// Calling ToList fixes the set of summary objects. The objects that get a NewDepositLine
		/// below are then the same objects handed back, and are not rebuilt by enumerating again.
		/// The list is returned typed as IEnumerable.
		/// </summary>
		private IEnumerable<IPrepareBankDepositSummary> PrepareBankDepositSummary(DateTime? endDate, string[] paymentMethods)
		{
			var summaries = new PresentationBankingRepository(CompanyFile)
				.GetPrepareBankDepositSummary(endDate, paymentMethods)
				.ToList();

			// Each summary is given a line matched to its domain type. A summary whose type has no
			// branch in GetNewBankDepositLine gets a null NewDepositLine and still stays in the
			// list.
			summaries.ForEach(summary => { summary.NewDepositLine = GetNewBankDepositLine(summary); });
			return summaries;
		}

		/// <summary>
		/// Picks a deposit line factory by comparing DomainType with == against each interface
		/// type. That is an exact Type match, so a type that only implements or derives from one of
		/// these interfaces matches no branch. Every branch gets its line from the cached cash
		/// receipt service and stores the summary's BusinessEventId in the matching event id
		/// property.
		/// </summary>
		private ICashReceiptEventBankDepositLine GetNewBankDepositLine(
			IPrepareBankDepositSummary summary)
		{
			ICashReceiptEventBankDepositLine depositLine;
			// Each branch assigns depositLine before the shared tail below. The else branch
			// returns early, so the tail never sees an unassigned variable.
			if (summary.DomainType == typeof(ICashReceiptEvent))
			{
				// The first use of CashReceiptEventService on this instance creates and caches the
				// service. Later summaries in the same list reuse it.
				var cashReceipt = CashReceiptEventService.GetNewBankDepositFromCashReceiptLine();
				cashReceipt.CashReceiptEventId = summary.BusinessEventId;
				depositLine = cashReceipt;
			}
			else if (summary.DomainType == typeof(ICashPaymentEvent))
			{
				var cashPayment = CashReceiptEventService.GetNewBankDepositFromCashPaymentLine();
				cashPayment.CashPaymentEventId = summary.BusinessEventId;
				depositLine = cashPayment;
			}
			else if (summary.DomainType == typeof(IInventoryAdjustmentEvent))
			{
				var inventoryAdjustment = CashReceiptEventService.GetNewBankDepositFromInventoryAdjustmentLine();
				inventoryAdjustment.InventoryAdjustmentEventId = summary.BusinessEventId;
				depositLine = inventoryAdjustment;
			}
			else if (summary.DomainType == typeof(IBuildItemEvent))
			{
				var buildItem = CashReceiptEventService.GetNewBankDepositFromBuildItemLine();
				buildItem.BuildItemEventId = summary.BusinessEventId;
				depositLine = buildItem;
			}
			else if (summary.DomainType == typeof(IGeneralAccountingEvent))
			{
				var generalAccounting = CashReceiptEventService.GetNewBankDepositFromGeneralAccountingLine();
				generalAccounting.GeneralAccountingEventId = summary.BusinessEventId;
				depositLine = generalAccounting;
			}
			else if (summary.DomainType == typeof(IPayRefundEvent))
			{
				var payRefund = CashReceiptEventService.GetNewBankDepositFromPayRefundLine();
				payRefund.PayRefundEventId = summary.BusinessEventId;
				depositLine = payRefund;
			}
			else if (summary.DomainType == typeof(IPayBillEvent))
			{
				var payBill = CashReceiptEventService.GetNewBankDepositFromPayBillLine();
				payBill.PayBillEventId = summary.BusinessEventId;
				depositLine = payBill;
			}
			else if (summary.DomainType == typeof(IPurchaseEvent))
			{
				var purchase = CashReceiptEventService.GetNewBankDepositFromPurchaseLine();
				purchase.PurchaseEventId = summary.BusinessEventId;
				depositLine = purchase;
			}
			else if (summary.DomainType == typeof(IReceivePaymentEvent))
			{
				var receivePayment = CashReceiptEventService.GetNewBankDepositFromReceivePaymentLine();
				receivePayment.ReceivePaymentEventId = summary.BusinessEventId;
				depositLine = receivePayment;
			}
			else if (summary.DomainType == typeof(ISaleEvent))
			{
				var sale = CashReceiptEventService.GetNewBankDepositFromSaleLine();
				sale.SaleEventId = summary.BusinessEventId;
				depositLine = sale;
			}
			else if (summary.DomainType == typeof(IReceiveRefundEvent))
			{
				var receiveRefund = CashReceiptEventService.GetNewBankDepositFromReceiveRefundLine();
				receiveRefund.ReceiveRefundEventId = summary.BusinessEventId;
				depositLine = receiveRefund;
			}
			else if (summary.DomainType == typeof(ITransferMoneyEvent))
			{
				var transferMoney = CashReceiptEventService.GetNewBankDepositFromTransferMoneyLine();
				transferMoney.TransferMoneyEventId = summary.BusinessEventId;
				depositLine = transferMoney;
			}
			else if (summary.DomainType == typeof(IEmployeePaymentEvent))
			{
				var employeePayment = CashReceiptEventService.GetNewBankDepositFromCashReceiptLine();
				employeePayment.CashReceiptEventId = summary.BusinessEventId;
				depositLine = employeePayment;
			}
			else
			{
				// Unmatched domain types return here, before AccountId and Amount are set, so no
				// partly filled line is ever produced.
				return null;
			}

			// This shared tail runs for every matched type. For example, a summary with AccountID
			// 7 and Amount 150.00 gives a line with AccountId 7 and Amount.Value 150.00, whatever
			// event type it came from.
			depositLine.AccountId = summary.AccountID;
			// The amount goes into the Value of the line's existing Amount object. The Amount
			// reference itself is never replaced.
			depositLine.Amount.Value = summary.Amount;

			return depositLine;
		}

		/// <summary>
		/// Created lazily on first read with CreateService and CompanyFile, then kept in
		/// _cashReceiptEventService. Queries that never build a bank deposit line never create it.
		/// </summary>
		private IIntCashReceiptEventService CashReceiptEventService
		{
			get
			{
				return _cashReceiptEventService ??
					   (_cashReceiptEventService =
						   Application.CreateService<IIntCashReceiptEventService>(CompanyFile));
			}
		}

		#endregion
	}
}
