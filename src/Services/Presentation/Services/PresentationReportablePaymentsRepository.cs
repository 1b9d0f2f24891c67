/*
 * Builds the list of reportable supplier transactions for review, drawn from purchase events,
 * spend-money cash payment events and purchase orders in one company file.
 * GetReportableTransactions opens one adapter and resets the shared _results list. The Retrieve
 * methods then append to that list in turn, each combining a date and taxable-reporting clause
 * with a card clause. The combined list is filtered, purchase statuses are set, and it is returned
 * sorted. When only selected suppliers are wanted, the supplier ids are fetched first and queried
 * in blocks sized to the adapter's parameter limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.DataAccessLayer.LLBLGen.Repositories;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.QuerySpec;
using VALNEVIK.Huxley.Utilities.Collections;
using VALNEVIK.Huxley.Services.API;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationReportablePaymentsRepository
	{
		#region Fields

		/// <summary>
		/// Read only by the SelectedSuppliers branches; GetReportableTransactions calls
		/// RetrieveReportableSuppliers under that same condition before any query runs.
		/// </summary>
		private int[] reportableSupplierIds;
		/// <summary>
		/// Rebuilt at the start of each GetReportableTransactions call and appended to by every
		/// Retrieve method, so results from earlier calls are not carried over.
		/// </summary>
		private List<ReportableTransactionsSummary> _results;

		#endregion

		#region Constructors

        internal PresentationReportablePaymentsRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

		#endregion

		#region Properties

        private ICompanyFile CompanyFile { get; set; }

		#endregion

		#region Public Methods

		public IEnumerable<IReportableTransactionsSummary> GetReportableTransactions(IReviewReportableTransactionsFilter filter)
		{
			// The adapter is disposed before the method returns, so the ToList at the end forces
			// all results while it is still open.
			using (IAdapterContext context = AdapterContextFactory.CreateAdapterContext(CompanyFile.Connection))
			using (var adapter = new HuxleyAdapter(context.DbConnection))
			{
				_results = new List<ReportableTransactionsSummary>();
                if (filter.ReportSupplierOptions == ReportSupplierOptions.SelectedSuppliers)
                {
                    // Must run before RetrieveTransactions, because the selected-supplier branches
                    // split reportableSupplierIds into query blocks.
                    RetrieveReportableSuppliers(adapter);
				}

                RetrieveTransactions(filter, adapter);
				if (!filter.ShowUnpaidPurchases)
				{
					// This keeps every cash payment, and any other transaction only when its
					// applied amount is non-zero; for example, a purchase with AppliedAmount 0.00
					// is dropped.
					_results = _results.Where(a => a.TransactionType == ReportableTransactionType.CashPayment || (a.TransactionType != ReportableTransactionType.CashPayment && a.AppliedAmount != 0.00M)).ToList();
				}
                foreach (var r in _results)
                {
                    if(r.TransactionType == ReportableTransactionType.Purchase) { 
                        // The status is derived from Amount and AppliedAmount; cash payments and
                        // other types keep whatever status they already carry.
                        r.Status = PurchaseRegisterSummary.GetBillStatus(r.Amount, r.AppliedAmount);
                    }
                }
				return _results.OrderBy(o => o.CardId).ThenBy(o => o.DateOccurred).Cast<IReportableTransactionsSummary>().ToList();
			}
		}

		private void RetrieveTransactions(IReviewReportableTransactionsFilter filter, HuxleyAdapter adapter)
		{
			// Both event queries share the filter and card logic in RetrieveBusinessEvents and
			// differ only in the query method passed in.
			RetrieveBusinessEvents(filter, adapter, GetPurchaseEvent);
			RetrieveBusinessEvents(filter, adapter, GetCashPaymentEventSpendMoney);
			RetrievePurchaseOrders(filter, adapter);
		}

        /// <summary>
        /// Lets RetrieveBusinessEvents run different event queries with the same amount field and
        /// where clauses.
        /// </summary>
        delegate List<ReportableTransactionsSummary> BusinessEventQueryAction(HuxleyAdapter adapter, EntityField2 amountField, PredicateExpression commonWhereClause, IPredicateExpression whereClase2);

		private void RetrieveBusinessEvents(IReviewReportableTransactionsFilter filter, HuxleyAdapter adapter, BusinessEventQueryAction queryAction)
		{
			var commonWhereClause = CreateCommonWhereClause(filter, isEvent: true);
			// The reported amount is the cached amount plus cached tax, rounded to 2 decimals in
			// the query itself.
			var amountField = new EntityField2("AmountField", (BusinessEventFields.CachedAmount + BusinessEventFields.CachedTaxAmount).Round(2));
            if(filter.ReportSupplierOptions == ReportSupplierOptions.SelectedSuppliers)
            {
                // The ids are queried in blocks of at most ParameterBlockSize, so a long supplier
                // list becomes several queries whose results are appended one after another.
                foreach (var reportableSupplierIdBlock in reportableSupplierIds.Split(adapter.ParameterBlockSize))
                {
                    var whereClat2 = new PredicateExpression()
                        .AddWithAnd(BusinessEventFields.CardId == reportableSupplierIdBlock);
                    _results.AddRange(queryAction(adapter, amountField, commonWhereClause, whereClat2));
                }
            }
            else
            {
                // With no CardId, any event linked to a card matches; otherwise only that one
                // card.
                var whereClat2 = filter.CardId == null ? new PredicateExpression().AddWithAnd(BusinessEventFields.CardId.IsNotNull()) : new PredicateExpression().AddWithAnd(BusinessEventFields.CardId == filter.CardId);
                _results.AddRange(queryAction(adapter, amountField, commonWhereClause, whereClat2));
            }
        }

		private void RetrievePurchaseOrders(IReviewReportableTransactionsFilter filter, HuxleyAdapter adapter)
		{

			// Passing false builds the same date and taxable conditions against
			// PurchaseOrderFields.
			var commonWhereClause = CreateCommonWhereClause(filter, isEvent: false);
			var amountField = new EntityField2("AmountField", (PurchaseOrderFields.CachedAmount + PurchaseOrderFields.CachedTaxAmount).Round(2));
            if (filter.ReportSupplierOptions == ReportSupplierOptions.SelectedSuppliers)
            {
                foreach (var reportableSupplierIdBlock in reportableSupplierIds.Split(adapter.ParameterBlockSize))
                {
                    var whereClat2 = new PredicateExpression()
                    .AddWithAnd(PurchaseOrderFields.CardId == reportableSupplierIdBlock);
                    _results.AddRange(GetPurchaseOrder(adapter, commonWhereClause, amountField, whereClat2));
                }
            }
            else
            {
                var whereClat2 = filter.CardId == null ? new PredicateExpression().AddWithAnd(PurchaseOrderFields.CardId.IsNotNull()) : new PredicateExpression().AddWithAnd(PurchaseOrderFields.CardId == filter.CardId);
                _results.AddRange(GetPurchaseOrder(adapter, commonWhereClause, amountField, whereClat2));
            }
		}

		private static PredicateExpression CreateCommonWhereClause(IReviewReportableTransactionsFilter filter, bool isEvent)
		{
			var commonWhereClause = new PredicateExpression();
			var transactionClause = new PredicateExpression();
			if (filter.FromDate != null)
			{
				// FromDate is inclusive and compared as given, time of day included.
				commonWhereClause.AddWithAnd(isEvent ? BusinessEventFields.DateOccurred >= filter.FromDate.Value : PurchaseOrderFields.DateOccurred >= filter.FromDate.Value);
			}

			if (filter.ToDate != null)
			{
				// Truncating ToDate to midnight and adding one day with a strict less-than covers
				// that whole day, whatever its time part.
				commonWhereClause.AddWithAnd(isEvent ? BusinessEventFields.DateOccurred < filter.ToDate.Value.Date.AddDays(1) : PurchaseOrderFields.DateOccurred < filter.ToDate.Value.Date.AddDays(1));
			}

            switch (filter.ReportableTransactions)
            {
                // Taxable needs the flag to be non-null and true.
                case ReportableTransactionOptions.Taxable:
                    commonWhereClause.AddWithAnd(isEvent ? BusinessEventFields.TaxablePaymentsReporting.IsNotNull() : PurchaseOrderFields.TaxablePaymentsReporting.IsNotNull());
					commonWhereClause.AddWithAnd(isEvent? BusinessEventFields.TaxablePaymentsReporting == true: PurchaseOrderFields.TaxablePaymentsReporting == true);
                    break;
				// NonTaxable treats a null flag the same as false, so the two tests are ORed
				// together and then ANDed in as one group.
				case ReportableTransactionOptions.NonTaxable:
					transactionClause.AddWithOr(isEvent ? BusinessEventFields.TaxablePaymentsReporting.IsNull() : PurchaseOrderFields.TaxablePaymentsReporting.IsNull());
                    transactionClause.AddWithOr(isEvent ? BusinessEventFields.TaxablePaymentsReporting == false: PurchaseOrderFields.TaxablePaymentsReporting == false);
					commonWhereClause.AddWithAnd(transactionClause);
					break;
            }
           
			return commonWhereClause;
		}
		#endregion
	}
}
