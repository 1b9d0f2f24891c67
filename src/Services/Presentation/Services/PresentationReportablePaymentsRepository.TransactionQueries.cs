/*
 * Reads, through LLBLGen QuerySpec queries on the adapter passed in, the rows behind reportable
 * payments: the ids of reportable suppliers, and the bills, spend-money payments and purchase
 * orders, each joined to its card. Bills and spend-money payments share GetBusinessEvents, which
 * adds the event type and the exclusion flag to the caller's two where clauses. Purchase orders
 * have their own query because their applied amount is the allocated deposit. Each row is
 * projected by column name: AsString and AsDecimal turn DBNull into null, and GetCardName builds
 * the name. The caller supplies the amount column, and the projectors read it under the name
 * "AmountField".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.QuerySpec;
using SD.LLBLGen.Pro.QuerySpec.Adapter;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.DataAccessLayer.LLBLGen.Repositories;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Helper;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationReportablePaymentsRepository
	{
		/// <summary>
		/// Keeps the ids of the supplier cards whose buying details mark them reportable.
		/// </summary>
		private void RetrieveReportableSuppliers(HuxleyAdapter adapter)
		{
			// The result goes into the reportableSupplierIds field rather than being returned, so
			// this has to run before any code that reads that field.
			var qf = new QueryFactory();
			var query = qf.Create()
				.From(qf.SupplierBuyingDetails)
				.Where(SupplierBuyingDetailsFields.IsReportable == true)
				.Select(SupplierBuyingDetailsFields.SupplierId)
				.WithProjector(row => Convert.ToInt32(row["SupplierId"]));
			// Distinct removes repeated supplier ids, and the new array replaces whatever the
			// field held before.
			reportableSupplierIds = adapter.FetchQuery(query).Distinct().ToArray();
		}

		/// <summary>
		/// The purchases (bills) that the filters select and that are not excluded from reportable
		/// payments, with what has been paid of them.
		/// </summary>
		private static List<ReportableTransactionsSummary> GetPurchaseEvent(HuxleyAdapter adapter, EntityField2 amountField, PredicateExpression commonWhereClause, IPredicateExpression whereClause2)
		{
			return GetBusinessEvents(adapter, amountField, commonWhereClause, whereClause2, PPurchaseEvent.PPurchaseEvent_TypeId, ReportableTransactionType.Purchase);
		}

		/// <summary>
		/// The spend-money payments that the filters select and that are not excluded from
		/// reportable payments; a payment is paid in full when it is made, so nothing is applied to
		/// it.
		/// </summary>
		private static List<ReportableTransactionsSummary> GetCashPaymentEventSpendMoney(HuxleyAdapter adapter, EntityField2 amountField, PredicateExpression commonWhereClause, IPredicateExpression whereClause2)
		{
			return GetBusinessEvents(adapter, amountField, commonWhereClause, whereClause2, PCashPaymentEvent.PCashPaymentEvent_TypeId, ReportableTransactionType.CashPayment);
		}

		/// <summary>
		/// The inner join to the card drops any event that has no card. For cash payments
		/// AppliedAmount is forced to 0; for other types a null applied amount becomes 0.
		/// </summary>
		private static List<ReportableTransactionsSummary> GetBusinessEvents(HuxleyAdapter adapter, EntityField2 amountField, PredicateExpression commonWhereClause, IPredicateExpression whereClause2,
			int eventType, ReportableTransactionType transactionType)
		{
			var qf = new QueryFactory();
			var query = qf.Create()
				.From(qf.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.CardEntityUsingCardId))
				.Where(commonWhereClause)
				.AndWhere(whereClause2)
				.AndWhere(BusinessEventFields.Type == eventType)
				.AndWhere(BusinessEventFields.IsExcludedFromReportablePayments == false)
				.Select(BusinessEventFields.RecordId, BusinessEventFields.CardId, BusinessEventFields.Description, BusinessEventFields.DateOccurred,
					BusinessEventFields.Memo, amountField, BusinessEventFields.AppliedAmount, BusinessEventFields.TaxablePaymentsReporting,
					CardFields.IsIndividual, CardFields.Name, CardFields.Name2, CardFields.CompanyName)
				.WithProjector(row => new ReportableTransactionsSummary
				{
					Id = Convert.ToInt32(row["RecordId"]),
					TransactionType = transactionType,
					CardId = Convert.ToInt32(row["CardId"]),
					CardName = GetCardName(row),
					Number = AsString(row["Description"]),
					DateOccurred = Convert.ToDateTime(row["DateOccurred"]),
					Memo = AsString(row["Memo"]),
					Amount = AsDecimal(row["AmountField"]),
					AppliedAmount = transactionType == ReportableTransactionType.CashPayment ? 0 : AsDecimal(row["AppliedAmount"]) ?? 0,
					TaxablePaymentsReporting = row["TaxablePaymentsReporting"] is bool flag ? flag : (bool?)null
				});
			return adapter.FetchQuery(query);
		}

		/// <summary>
		/// The purchase orders that the filters select, with the deposit allocated to them as the
		/// applied amount.
		/// </summary>
		private static List<ReportableTransactionsSummary> GetPurchaseOrder(HuxleyAdapter adapter, PredicateExpression commonWhereClause, EntityField2 amountField, IPredicateExpression whereClause2)
		{
			// This query has no type or exclusion filter. Unlike the event queries, it takes
			// commonWhereClause before amountField. The inner join drops orders that have no card.
			var qf = new QueryFactory();
			var query = qf.Create()
				.From(qf.PurchaseOrder.InnerJoin(PurchaseOrderEntity.Relations.CardEntityUsingCardId))
				.Where(commonWhereClause)
				.AndWhere(whereClause2)
				.Select(PurchaseOrderFields.RecordId, PurchaseOrderFields.CardId, PurchaseOrderFields.Description, PurchaseOrderFields.DateOccurred,
					PurchaseOrderFields.Memo, amountField, PurchaseOrderFields.AllocatedAmount, PurchaseOrderFields.TaxablePaymentsReporting,
					CardFields.IsIndividual, CardFields.Name, CardFields.Name2, CardFields.CompanyName)
				.WithProjector(row => new ReportableTransactionsSummary
				{
					Id = Convert.ToInt32(row["RecordId"]),
					TransactionType = ReportableTransactionType.PurchaseOrder,
					CardId = Convert.ToInt32(row["CardId"]),
					CardName = GetCardName(row),
					Number = AsString(row["Description"]),
					DateOccurred = Convert.ToDateTime(row["DateOccurred"]),
					Memo = AsString(row["Memo"]),
					Amount = AsDecimal(row["AmountField"]),
					AppliedAmount = AsDecimal(row["AllocatedAmount"]) ?? 0,
					TaxablePaymentsReporting = row["TaxablePaymentsReporting"] is bool flag ? flag : (bool?)null
				});
			return adapter.FetchQuery(query);
		}

		private static string GetCardName(ProjectionRow row)
		{
			return RepositoryHelper.GetCardNameLastCommaFirst(Convert.ToBoolean(row["IsIndividual"]), AsString(row["CompanyName"]), AsString(row["Name"]), AsString(row["Name2"]));
		}

		private static string AsString(object value)
		{
			// DBNull becomes null; any other value is cast to string, so a non-string column
			// throws here.
			return value is DBNull ? null : (string)value;
		}

		private static decimal? AsDecimal(object value)
		{
			// Convert.ToDecimal accepts any numeric column. A null Amount stays null, while the
			// callers turn a null applied amount into 0.
			return value is DBNull ? (decimal?)null : Convert.ToDecimal(value);
		}
	}
}
