#region Imports

using System;
using System.Collections.Generic;

using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.QuerySpec;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	/// <summary>
	/// Class for Presentation FindTransaction service.
	/// </summary>
	internal static partial class PresentationFindTransactionRepository
	{
		#region Methods

		/// <summary>
		/// Get generic transaction query.
		/// </summary>
		/// <param name="cardId"> Card id.</param>
		/// <param name="dateFrom"> Start date.</param>
		/// <param name="dateTo"> End date.</param>
		/// <param name="sourceJournalType"> Source journal type.</param>
		/// <param name="amountFrom"> Amount from.</param>
		/// <param name="amountTo"> Amount to.</param>
		/// <param name="memo"> Memo.</param>
		/// <param name="period13Options"> Period options.</param>
		/// <param name="projector">Function for projection</param>
		/// <param name="transactionPredicates">Transaction predicates</param>
		/// <returns>
		/// DynamicQuery object.
		/// </returns>
		private static DynamicQuery<VALNEVIK.Huxley.Presentation.API.PresentationEntities.IFindTransactionDebitCredit> GetGenericTransactionQuery(
			int? cardId, DateTime? dateFrom, DateTime? dateTo, Huxley.API.SourceJournalType? sourceJournalType,
			decimal? amountFrom, decimal? amountTo, string memo, Huxley.API.Enums.Period13Options period13Options,
			Func<ProjectionRow, VALNEVIK.Huxley.Presentation.API.PresentationEntities.IFindTransactionDebitCredit> projector,
			params PredicateExpression[] transactionPredicates)
		{
			// A line with a null Amount is read as 0, so it still reaches the amount filters and
			// the projectors, and the (decimal) casts there never meet DBNull.
			IEntityFieldCore calculatedField = Functions.Coalesce(
				Huxley.Domain.LLBLGen.HelperClasses.BusinessEventLineFields.Amount, 0);

			// The same coalesced field is passed on, so the amount range tests the value that is
			// selected as "Amount", not the raw column.
			PredicateExpression whereClauses = CreateFindTransactionWhereClause(
				cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo,
				period13Options, calculatedField);

			// The caller's predicates are ORed together and then ANDed with everything else. For
			// example, predicates A and B plus a card filter C give (A OR B) AND C.
			PredicateExpression transactionPredicate = new PredicateExpression();
			foreach (var predicate in transactionPredicates)
			{
				transactionPredicate.AddWithOr(predicate);
			}

			var qf = new Huxley.Domain.LLBLGen.FactoryClasses.QueryFactory();
			// The inner joins drop any event that has no lines or no journal transaction. The left
			// join keeps lines without an account, and those rows give AccountType and Identifier
			// as DBNull.
			DynamicQuery<VALNEVIK.Huxley.Presentation.API.PresentationEntities.IFindTransactionDebitCredit> returnQuery = qf.Create()
				.From(qf.BusinessEvent.InnerJoin(Huxley.Domain.LLBLGen.EntityClasses.BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId)
						.InnerJoin(Huxley.Domain.LLBLGen.EntityClasses.BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
						.LeftJoin(Huxley.Domain.LLBLGen.EntityClasses.BusinessEventLineEntity.Relations.AccountEntityUsingAccountId)
						)
				.Where(transactionPredicate)
				.AndWhere(Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.CardId != DBNull.Value)
				.AndWhere(whereClauses)
				.Select(
					calculatedField.As("Amount"),
							Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.Memo.As("Memo"),
							Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.RecordId.As("BusinessEventId"),
							Huxley.Domain.LLBLGen.HelperClasses.JournalTransactionFields.RecordId.As("JournalTransactionId"),
							Huxley.Domain.LLBLGen.HelperClasses.JournalTransactionFields.Is13Period.As("IsPeriod13"),
							Huxley.Domain.LLBLGen.HelperClasses.JournalTransactionFields.JournalType.As("SourceJournal"),
							Huxley.Domain.LLBLGen.HelperClasses.AccountFields.AcctType.As("AccountType"),
							Huxley.Domain.LLBLGen.HelperClasses.AccountFields.Identifier.As("Identifier"),
							Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.DateOccurred.As("DateOccurred"),
							Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.Description.As("EventIdentifier"),
							Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.IsEditable.As("IsBusinessEventAllowChange"),
							Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.IsDeletable.As("IsBusinessEventAllowDelete"),
							Functions.Constant(string.Empty).As("Job"),
							Functions.Constant(string.Empty).As("Payee"),
							Huxley.Domain.LLBLGen.HelperClasses.BusinessEventLineFields.LineNumber.As("Line"))
				.WithProjector(row => projector(row));

			// The query is only built here; it runs when the caller fetches it, and each row goes
			// through the given projector.
			return returnQuery;
		}

		/// <summary>
		/// Create calculated field.
		/// </summary>
		/// <param name="function">Function to be used for calculation.</param>
		/// <param name="fields">Field for that need to be calcuated</param>
		/// <returns>The entity field object</returns>
		private static EntityField2 CreateCalculatedField(string function, params object[] fields)
		{
			// The function name is written into the SQL as given, so it must be a function the
			// database provides.
			var dbFunctionCall = new DbFunctionCall(function, fields);
			return new EntityField2("calculated", dbFunctionCall);
		}

		/// <summary>
		/// Create find transaction where clause.
		/// </summary>
		/// <param name="cardId"> Card id.</param>
		/// <param name="dateFrom"> Start date.</param>
		/// <param name="dateTo"> End date.</param>
		/// <param name="sourceJournalType"> Source journal type.</param>
		/// <param name="amountFrom"> Amount from.</param>
		/// <param name="amountTo"> Amount to.</param>
		/// <param name="memo"> Memo.</param>
		/// <param name="period13Options"> Period options.</param>
		/// <param name="calculatedField">calculated fields</param>
		/// <returns>
		/// The predicate expression object.
		/// </returns>
		private static PredicateExpression CreateFindTransactionWhereClause(
			int? cardId, DateTime? dateFrom, DateTime? dateTo, Huxley.API.SourceJournalType? sourceJournalType,
			decimal? amountFrom, decimal? amountTo, string memo, Huxley.API.Enums.Period13Options period13Options,
			IEntityFieldCore calculatedField)
		{
			// The amount range compares against the absolute value, so debits and credits match
			// alike. For example, -150 and 150 both fall within a range of 100 to 200.
			var calculatedAmountField = CreateCalculatedField("ABS", calculatedField);

			// Every filter except amount comes from the shared builder, so that logic stays in one
			// place.
			PredicateExpression filter =
				CreateFindTransactionWhereClauseForGroupBy(cardId, dateFrom, dateTo, sourceJournalType, memo, period13Options);

			// Filter on Amount.
			if (amountTo.HasValue)
			{
				// The bounds are inclusive. If amountFrom is greater than amountTo, no row
				// matches.
				filter.AddWithAnd(calculatedAmountField <= amountTo.Value);
			}

			// Either bound may be given alone, which leaves that side of the range open.
			if (amountFrom != null)
			{
				filter.AddWithAnd(calculatedAmountField >= amountFrom.Value);
			}

			// When no argument is set, this is an empty predicate, and the query is then limited
			// only by the CardId-not-null test and the caller's predicates.
			return filter;
		}

		/// <summary>
		/// Create find transaction where clause for group by.
		/// </summary>
		/// <param name="cardId"> Card id.</param>
		/// <param name="dateFrom"> Start date.</param>
		/// <param name="dateTo"> End date.</param>
		/// <param name="sourceJournalType"> Source journal type.</param>
		/// <param name="memo"> Memo.</param>
		/// <param name="period13Options"> Period options.</param>
		/// <returns>
		/// The predicate expression object.
		/// </returns>
		private static PredicateExpression CreateFindTransactionWhereClauseForGroupBy(
			int? cardId, DateTime? dateFrom, DateTime? dateTo, Huxley.API.SourceJournalType? sourceJournalType, string memo,
			Huxley.API.Enums.Period13Options period13Options)
		{
			// Every condition is ANDed in, and one that is not set adds nothing. A null cardId
			// therefore matches all cards that are not null.
			PredicateExpression filter = new PredicateExpression();
			if (cardId.HasValue)
			{
				filter.AddWithAnd(Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.CardId == cardId);
			}

			if (dateFrom.HasValue)
			{
				// Both date bounds are inclusive. If dateTo carries no time part, events later on
				// that day are left out.
				filter.AddWithAnd(Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.DateOccurred >= dateFrom.Value);
			}

			if (dateTo.HasValue)
			{
				filter.AddWithAnd(Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.DateOccurred <= dateTo.Value);
			}

			if (sourceJournalType.HasValue)
			{
				filter.AddWithAnd(
					Huxley.Domain.LLBLGen.HelperClasses.JournalTransactionFields.JournalType == sourceJournalType.Value);
			}

			// Filter on memo.
			if (string.IsNullOrEmpty(memo) == false)
			{
				// The memo matches either the journal description or the event memo. Contains
				// gives a LIKE with the text between wildcards; an empty or null memo adds no
				// filter.
				filter.AddWithAnd(
					Huxley.Domain.LLBLGen.HelperClasses.JournalTransactionFields.Description.Contains(memo) |
					Huxley.Domain.LLBLGen.HelperClasses.BusinessEventFields.Memo.Contains(memo));
			}

			// Filter on period13.
			// No period13 entries.
			if (period13Options == Huxley.API.Enums.Period13Options.NoPeriod13Entries)
			{
				// Any Period13Options value other than these two adds no period-13 filter, so
				// entries of both kinds are returned.
				filter.AddWithAnd(Huxley.Domain.LLBLGen.HelperClasses.JournalTransactionFields.Is13Period == false);
			}

			// Only period13 entries.
			if (period13Options == Huxley.API.Enums.Period13Options.OnlyPeriod13Entries)
			{
				filter.AddWithAnd(Huxley.Domain.LLBLGen.HelperClasses.JournalTransactionFields.Is13Period == true);
			}

			return filter;
		}

		/// <summary>
		/// Create find transaction having clause
		/// </summary>
		/// <param name="amountFrom">Amount from</param>
		/// <param name="amountTo">Amount to</param>
		/// <param name="calculatedField">The calculated field holding the amount</param>
		/// <returns>
		/// The predicate expression object.
		/// </returns>
		private static PredicateExpression CreateFindTransactionHavingClause(decimal? amountFrom, decimal? amountTo, IEntityFieldCore calculatedField)
		{
			// This is the same absolute-amount range as in the where clause, built on its own so
			// it can be applied as a HAVING condition.
			var calculatedAmountField = CreateCalculatedField("ABS", calculatedField);

			PredicateExpression filter = new PredicateExpression();

			// Filter on Amount.
			if (amountTo.HasValue)
			{
				filter.AddWithAnd(calculatedAmountField <= amountTo.Value);
			}

			if (amountFrom != null)
			{
				filter.AddWithAnd(calculatedAmountField >= amountFrom.Value);
			}

			return filter;
		}

		/// <summary>
		/// Method to check the amount is void or not.
		/// </summary>
		/// <param name="amount">Amount</param>
		/// <returns>
		/// Boolean result.
		/// </returns>
		private static bool IsVoid(decimal amount)
		{
			// A zero amount is shown as void. Both Debit and Credit are then 0.
			return amount == decimal.Zero;
		}

		/// <summary>
		/// Method to get negative values of amount.
		/// </summary>
		/// <param name="amount">Amount</param>
		/// <returns>
		/// Absolute amount if amount is negative, or 0
		/// </returns>
		private static decimal NegativeValues(decimal amount)
		{
			// A negative amount is returned as a positive value. For example, -25.50 gives 25.50,
			// and 10 gives 0.
			return amount < decimal.Zero ? amount * decimal.MinusOne : decimal.Zero;
		}

		/// <summary>
		/// Method to get positive values of amount.
		/// </summary>
		/// <param name="amount">Amount</param>
		/// <returns>
		/// Amount if amount is positive, or 0
		/// </returns>
		private static decimal PositiveValues(decimal amount)
		{
			// For example, 40 gives 40, and -40 gives 0. Exactly one of this and NegativeValues is
			// nonzero unless the amount is 0.
			return amount > decimal.Zero ? amount : decimal.Zero;
		}

		/// <summary>
		/// Method to get debit transaction object from row.
		/// </summary>
		/// <param name="row">Row</param>
		/// <returns>
		/// Find transaction debit credit object
		/// </returns>
		private static VALNEVIK.Huxley.Presentation.API.PresentationEntities.IFindTransactionDebitCredit FromDebitTransaction(ProjectionRow row)
		{
			// A positive amount becomes a debit. For example, 100 gives Debit 100 and Credit 0,
			// and -100 gives Debit 0 and Credit 100. The casts throw if a selected column other
			// than the account columns from the left join comes back as DBNull.
			return new FindTransactionDebitCredit
			{
				Debit = PositiveValues((decimal)row["Amount"]),
				Credit = NegativeValues((decimal)row["Amount"]),
				IsVoid = IsVoid((decimal)row["Amount"]),
				IsCredit = false,
				Memo = (string)row["Memo"],
				BusinessEventId = (int)row["BusinessEventId"],
				JournalTransactionId = (int)row["JournalTransactionId"],
				IsPeriod13 = (bool)row["IsPeriod13"],
				SourceJournal = (Huxley.API.SourceJournalType)row["SourceJournal"],
				AccountType = row["AccountType"] as short? ?? default(short),
				AccountIdentifier = row["Identifier"] as string,
				DateOccurred = (DateTime)row["DateOccurred"],
				EventIdentifier = (string)row["EventIdentifier"],
				IsBusinessEventAllowChange = (bool)row["IsBusinessEventAllowChange"],
				IsBusinessEventAllowDelete = (bool)row["IsBusinessEventAllowDelete"],
				Job = (string)row["Job"],
				Payee = (string)row["Payee"],
				Line = (int)row["Line"]
			};
		}

		/// <summary>
		/// Method to get credit transaction object from row.
		/// </summary>
		/// <param name="row">Row</param>
		/// <returns>
		/// Find transaction debit credit object
		/// </returns>
		private static VALNEVIK.Huxley.Presentation.API.PresentationEntities.IFindTransactionDebitCredit FromCreditTransaction(ProjectionRow row)
		{
			// This mirrors the debit mapping with the sides swapped: 100 gives Credit 100 and -100
			// gives Debit 100. IsCredit is set to true here.
			return new FindTransactionDebitCredit
			{
				Debit = NegativeValues((decimal)row["Amount"]),
				Credit = PositiveValues((decimal)row["Amount"]),
				IsVoid = IsVoid((decimal)row["Amount"]),
				IsCredit = true,
				Memo = (string)row["Memo"],
				BusinessEventId = (int)row["BusinessEventId"],
				JournalTransactionId = (int)row["JournalTransactionId"],
				IsPeriod13 = (bool)row["IsPeriod13"],
				SourceJournal = (Huxley.API.SourceJournalType)row["SourceJournal"],
				AccountType = row["AccountType"] as short? ?? default(short),
				AccountIdentifier = row["Identifier"] as string,
				DateOccurred = (DateTime)row["DateOccurred"],
				EventIdentifier = (string)row["EventIdentifier"],
				IsBusinessEventAllowChange = (bool)row["IsBusinessEventAllowChange"],
				IsBusinessEventAllowDelete = (bool)row["IsBusinessEventAllowDelete"],
				Job = (string)row["Job"],
				Payee = (string)row["Payee"],
				Line = (int)row["Line"]
			};
		}

		#endregion
	}
}
