/*
 * Builds two LLBLGen dynamic queries that list receive-payment business-event lines as
 * find-transaction rows: one gives sale lines as credits, the other gives sale-order lines in
 * order-receipt journals as debits. Each query joins a business event to its lines and journal
 * transaction, and left-joins each line's account. Each keeps only receive-payment events that
 * have a card, applies the caller's optional filters, and projects every row into a
 * FindTransactionDebitCredit. The credit query takes its filter from the shared
 * CreateFindTransactionWhereClause helper, while the debit query builds its filter inline and
 * compares amounts by absolute value.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.ServiceModel;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.QuerySpec;
using SD.LLBLGen.Pro.QuerySpec.Adapter;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	/// <remarks>
	/// Provides FindTransactions queries.
	/// </remarks>
	internal static partial class PresentationFindTransactionRepository
	{
		#region Receive Payment queries

		/// <remarks>
		/// For Sale Credits
		/// </remarks>
		private static DynamicQuery<IFindTransactionDebitCredit> GetReceivePaymentToSaleEventLinesQuery(
			int? cardId,
			DateTime? dateFrom,
			DateTime? dateTo,
			SourceJournalType? sourceJournalType,
			decimal? amountFrom,
			decimal? amountTo,
			string memo,
			Period13Options period13Options)
		{
			// A null line amount becomes 0 in SQL, so the projector's (decimal) cast on "Amount"
			// never meets a DBNull, and a line with no amount has a credit of 0.
			var amountField = Functions.Coalesce(BusinessEventLineFields.Amount, 0);

			// The same coalesced field is passed to the shared helper, so any amount range is
			// applied to exactly the value that is selected and projected.
			var filter = CreateFindTransactionWhereClause(cardId,
														  dateFrom,
														  dateTo,
														  sourceJournalType,
														  amountFrom,
														  amountTo,
														  memo,
														  period13Options,
														  amountField);

			// Each call builds a new QueryFactory and returns the query without running it; the
			// caller decides when to fetch the rows.
			var qf = new QueryFactory();

			// "Job" and "Payee" are selected as empty-string constants, so the projector's
			// (string) casts on them always succeed. Credit is copied from the amount as is, with
			// no sign change, and Debit is fixed at 0.
			return qf
					.Create()
					.From(qf
							.BusinessEvent
							.InnerJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId)
							.InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
							.LeftJoin(BusinessEventLineEntity.Relations.AccountEntityUsingAccountId))
					.Where(BusinessEventFields.Type == (int)BusinessEventType.ReceivePaymentTran
							& BusinessEventLineFields.Type == (int)BusinessEventLineType.ReceivePaymentTranSale
							& BusinessEventFields.CardId != DBNull.Value)
					.AndWhere(filter)
					.Select(amountField.As("Amount"),
							BusinessEventFields.Memo.As("Memo"),
							BusinessEventFields.RecordId.As("BusinessEventId"),
							JournalTransactionFields.RecordId.As("JournalTransactionId"),
							JournalTransactionFields.Is13Period.As("IsPeriod13"),
							JournalTransactionFields.JournalType.As("SourceJournal"),
							AccountFields.AcctType.As("AccountType"),
							AccountFields.Identifier.As("Identifier"),
							BusinessEventFields.DateOccurred.As("DateOccurred"),
							BusinessEventFields.Description.As("EventIdentifier"),
							BusinessEventFields.IsEditable.As("IsBusinessEventAllowChange"),
							BusinessEventFields.IsDeletable.As("IsBusinessEventAllowDelete"),
							Functions.Constant(string.Empty).As("Job"),
							Functions.Constant(string.Empty).As("Payee"),
							BusinessEventLineFields.LineNumber.As("Line"))
					.WithProjector<IFindTransactionDebitCredit>(row => new FindTransactionDebitCredit
					{
						Debit = 0,
						Credit = (decimal)row["Amount"],
						IsVoid = IsVoid((decimal)row["Amount"]),
						IsCredit = true, // hard coded because this query is ONLY for Credit Amounts
						Memo = (string)row["Memo"],
						BusinessEventId = (int)row["BusinessEventId"],
						JournalTransactionId = (int)row["JournalTransactionId"],
						IsPeriod13 = (bool)row["IsPeriod13"],
						SourceJournal = (SourceJournalType)row["SourceJournal"],
						AccountType = row["AccountType"] as short? ?? default(short),
						AccountIdentifier = row["Identifier"] as string,
						DateOccurred = (DateTime)row["DateOccurred"],
						EventIdentifier = (string)row["EventIdentifier"],
						IsBusinessEventAllowChange = (bool)row["IsBusinessEventAllowChange"],
						IsBusinessEventAllowDelete = (bool)row["IsBusinessEventAllowDelete"],
						Job = (string)row["Job"],
						Payee = (string)row["Payee"],
						Line = (int)row["Line"]
					});
		}

		/// <remarks>
		/// For Sale Debits
		/// </remarks>
		private static DynamicQuery<IFindTransactionDebitCredit> GetReceivePaymentToSaleOrderLinesForCashReceiptsQuery(
			int? cardId,
			DateTime? dateFrom,
			DateTime? dateTo,
			SourceJournalType? sourceJournalType,
			decimal? amountFrom,
			decimal? amountTo,
			string memo,
			Period13Options period13Options)
		{
			// As in the credit query, coalescing to 0 keeps the later decimal casts and the ABS
			// comparison from seeing a null amount.
			var amountField = Functions.Coalesce(BusinessEventLineFields.Amount, 0);

			// Amount bounds are checked against the absolute value, so the sign does not matter.
			// For example, a line of -150 with amountFrom 100 and amountTo 200 passes, because ABS
			// gives 150.
			var amountFieldABS = CreateCalculatedField("ABS", amountField);

			// Each optional argument that is set adds one AND condition; arguments left null or
			// empty add nothing. The whole predicate is then ANDed into the fixed Where clause.
			PredicateExpression beDescriptionFilter = new PredicateExpression();
			if (cardId.HasValue)
			{
				beDescriptionFilter.AddWithAnd(BusinessEventFields.CardId == cardId.Value);
			}
			if (dateFrom.HasValue)
			{
				beDescriptionFilter.AddWithAnd(BusinessEventFields.DateOccurred >= dateFrom.Value);
			}
			if (dateTo.HasValue)
			{
				beDescriptionFilter.AddWithAnd(BusinessEventFields.DateOccurred <= dateTo.Value);
			}
			// The fixed Where clause already requires the OrderReceipt journal type, so any other
			// sourceJournalType value passed here makes the query return no rows.
			if (sourceJournalType.HasValue)
			{
				beDescriptionFilter.AddWithAnd(JournalTransactionFields.JournalType == sourceJournalType.Value);
			}
			// A null or empty memo adds no condition; otherwise the event memo must contain the
			// given text.
			if (!string.IsNullOrEmpty(memo))
			{
				beDescriptionFilter.AddWithAnd(BusinessEventFields.Memo.Contains(memo));
			}
			if (amountTo.HasValue)
			{
				beDescriptionFilter.AddWithAnd(amountFieldABS <= amountTo.Value);
			}
			if (amountFrom.HasValue)
			{
				beDescriptionFilter.AddWithAnd(amountFieldABS >= amountFrom.Value);
			}
			// The two period-13 options are mutually exclusive, so at most one Is13Period
			// condition is added. Any other Period13Options value leaves period 13 unfiltered.
			if (period13Options == Period13Options.NoPeriod13Entries)
			{
				beDescriptionFilter.AddWithAnd(JournalTransactionFields.Is13Period == 0);
			}
			if (period13Options == Period13Options.OnlyPeriod13Entries)
			{
				beDescriptionFilter.AddWithAnd(JournalTransactionFields.Is13Period == 1);
			}


			// The select list and aliases match the credit query, so rows from both projectors
			// carry the same shape. In this query, Debit comes from PositiveValues applied to the
			// amount, and Credit is fixed at 0.
			var qf = new QueryFactory();
			// AccountEntity is left joined, so a line without an account still appears; the
			// projector then reads AcctType and Identifier from a null column as their defaults.
			return qf
					.Create()
					.From(qf
							.BusinessEvent
							.InnerJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId)
							.InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
							.LeftJoin(BusinessEventLineEntity.Relations.AccountEntityUsingAccountId))
					.Where((BusinessEventFields.Type == (int)BusinessEventType.ReceivePaymentTran)
							& (BusinessEventLineFields.Type == (int)BusinessEventLineType.RECEIVEPAYMENTTOSALEORDERLINE)
							& (JournalTransactionFields.JournalType == (int)SourceJournalType.OrderReceipt)
							& (BusinessEventFields.CardId != DBNull.Value)
							& (beDescriptionFilter))
					.Select(amountField.As("Amount"),
							 BusinessEventFields.Memo.As("Memo"),
							 BusinessEventFields.RecordId.As("BusinessEventId"),
							 JournalTransactionFields.RecordId.As("JournalTransactionId"),
							 JournalTransactionFields.Is13Period.As("IsPeriod13"),
							 JournalTransactionFields.JournalType.As("SourceJournal"),
							 AccountFields.AcctType.As("AccountType"),
							 AccountFields.Identifier.As("Identifier"),
							 BusinessEventFields.DateOccurred.As("DateOccurred"),
							 BusinessEventFields.Description.As("EventIdentifier"),
							 BusinessEventFields.IsEditable.As("IsBusinessEventAllowChange"),
							 BusinessEventFields.IsDeletable.As("IsBusinessEventAllowDelete"),
							 Functions.Constant(string.Empty).As("Job"),
							 Functions.Constant(string.Empty).As("Payee"),
							 BusinessEventLineFields.LineNumber.As("Line"))
					.WithProjector<IFindTransactionDebitCredit>(row => new FindTransactionDebitCredit
					{
						Debit = PositiveValues((decimal)row["Amount"]),
						Credit = 0,
						IsVoid = IsVoid((decimal)row["Amount"]),
						IsCredit = false, // hard coded because this query is ONLY for debit Amounts
						Memo = (string)row["Memo"],
						BusinessEventId = (int)row["BusinessEventId"],
						JournalTransactionId = (int)row["JournalTransactionId"],
						IsPeriod13 = (bool)row["IsPeriod13"],
						SourceJournal = (SourceJournalType)row["SourceJournal"],
						AccountType = row["AccountType"] as short? ?? default(short),
						AccountIdentifier = row["Identifier"] as string,
						DateOccurred = (DateTime)row["DateOccurred"],
						EventIdentifier = (string)row["EventIdentifier"],
						IsBusinessEventAllowChange = (bool)row["IsBusinessEventAllowChange"],
						IsBusinessEventAllowDelete = (bool)row["IsBusinessEventAllowDelete"],
						Job = (string)row["Job"],
						Payee = (string)row["Payee"],
						Line = (int)row["Line"]
					});
		}
		#endregion
	}
}
