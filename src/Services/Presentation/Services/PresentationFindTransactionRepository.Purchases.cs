/*
 * Builds LLBLGen QuerySpec queries that find purchase-side transactions: settlement business
 * events, historical purchase event lines, and purchase event financial lines summed per line
 * account. Each query builder gets its filters from CreateFindTransactionWhereClause or its
 * group-by and having variants. Each query selects the same set of column aliases and projects
 * them through FromCreditTransaction into IFindTransactionDebitCredit, so any new or changed query
 * must keep those alias names. Two helpers build type predicates that pair settlement events with
 * purchase event lines or purchase order lines.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.PresentationDomain;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using SD.LLBLGen.Pro.QuerySpec;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.ServiceModel;
using BusinessEventEntity = VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses.BusinessEventEntity;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    internal static partial class PresentationFindTransactionRepository
    {
        /// <summary>
        /// Produces one row per settlement business event that has a journal transaction and a
        /// card. Its amount is the event's cached amount plus its cached tax. Job is an empty
        /// constant, Line is the constant 0 because the row is not tied to a line, and Payee comes
        /// from the event's Address.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetSettlePurchaseReturnsQuery(int? cardId, DateTime? dateFrom, DateTime? dateTo,
            SourceJournalType? sourceJournalType, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // In SQL, adding a NULL gives NULL, so a missing tax or amount makes the whole sum 0
            // rather than the other part alone. For example, amount 100 with tax 10 gives 110, but
            // amount 100 with tax NULL gives 0.
            var amountColumn = Functions.Coalesce(BusinessEventFields.CachedAmount + BusinessEventFields.CachedTaxAmount, 0);
            // The amount expression is passed in so the amount range filter compares the same
            // value that is selected as Amount.
            var whereClause = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options, amountColumn);

            var queryFactory = new QueryFactory();
            // The inner join drops events without a journal transaction. The left join keeps
            // events without an account, and their AccountType and Identifier come back null.
            return queryFactory.Create()
                .From(queryFactory.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                            .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                .Where(BusinessEventFields.Type == (int)(BusinessEventType.MakeSettlement))
                .AndWhere(BusinessEventFields.CardId != System.DBNull.Value)
                .AndWhere(whereClause)
                .Select(
                    amountColumn.As("Amount"),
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
                    BusinessEventFields.Address.As("Payee"),
                    Functions.Constant(0).As("Line"))
                .WithProjector<IFindTransactionDebitCredit>(FromCreditTransaction);
        }

        /// <summary>
        /// Combines two conditions with &amp; into one predicate: the event is a MakeSettlement and
        /// the line is a PurchaseEventLine. It reads BusinessEventLineFields, so the query it joins
        /// must include the business event line entity.
        /// </summary>
        private static PredicateExpression GetSettlePurchaseReturnToPurchaseEventLinesPredicate()
        {
            var predicateExpression = new PredicateExpression();

            predicateExpression.Add(BusinessEventFields.Type == (int)BusinessEventType.MakeSettlement &
                BusinessEventLineFields.Type == (int)BusinessEventLineType.PurchaseEventLine);

            return predicateExpression;
        }

        /// <summary>
        /// Same pairing as the helper above, except the line type is PurchaseOrderLine instead of
        /// PurchaseEventLine.
        /// </summary>
        private static PredicateExpression GetSettlePurchaseReturnToPurchaseOrderLinesPredicate()
        {
            var predicateExpression = new PredicateExpression();

            predicateExpression.Add(BusinessEventFields.Type == (int)BusinessEventType.MakeSettlement &
                BusinessEventLineFields.Type == (int)BusinessEventLineType.PurchaseOrderLine);

            return predicateExpression;
        }

        /// <summary>
        /// Produces one row per historical line of a purchase event, without grouping. The amount
        /// is that line's own amount, and Line carries its line number. Payee is left empty here,
        /// unlike the settlement query, which uses the event address.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetPurchaseEventHistoricalLinesQuery(int? cardId, DateTime? dateFrom,
            DateTime? dateTo, SourceJournalType? sourceJournalType, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // A line with a NULL amount is reported and filtered as 0.
            var amountColumn = Functions.Coalesce(BusinessEventLineFields.Amount, 0);
            var whereClause = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options, amountColumn);

            var queryFactory = new QueryFactory();
            // Both inner joins must match, so events without lines or without a journal
            // transaction yield no rows.
            return queryFactory.Create()
                .From(queryFactory.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId)
                            .InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                            .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                .Where(BusinessEventFields.Type == (int)(BusinessEventType.PurchaseEvent))
                .AndWhere(BusinessEventLineFields.Type == (int)(BusinessEventLineType.HistoricalLine))
                .AndWhere(BusinessEventFields.CardId != System.DBNull.Value)
                .AndWhere(whereClause)
                .Select(
                    amountColumn.As("Amount"),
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
                .WithProjector<IFindTransactionDebitCredit>(FromCreditTransaction);
        }

        /// <summary>
        /// Produces one row per purchase event, journal transaction and line account, summing the
        /// financial lines that share an account. Line reports the smallest line number in each
        /// group.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetPurchaseEventFinancialLinesQuery(int? cardId, DateTime? dateFrom,
            DateTime? dateTo, SourceJournalType? sourceJournalType, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // The sum is taken per group, and the coalesce turns a NULL sum into 0.
            var amountColumn = Functions.Coalesce(BusinessEventLineFields.Amount.Sum(), 0);
            // This variant takes no amount bounds, because the amount is an aggregate and cannot
            // be tested in WHERE.
            var whereClause = CreateFindTransactionWhereClauseForGroupBy(cardId, dateFrom, dateTo, sourceJournalType, memo, period13Options);
            // Amount bounds are applied to the summed value after grouping. For example, two lines
            // of 40 and 60 on the same account form one row of 100, which passes an amountFrom of
            // 50 even though neither line would alone.
            var havingClause = CreateFindTransactionHavingClause(amountFrom, amountTo, amountColumn);

            var queryFactory = new QueryFactory();
            // Line type matching uses the financial-line hierarchy predicate rather than a single
            // type value. Global tax lines with a zero amount are excluded before grouping so they
            // do not add empty rows. The GroupBy lists each selected non-aggregated column and
            // also BusinessEventLineFields.AccountId, which splits an event into one row per line
            // account.
            return queryFactory.Create()
                .From(queryFactory.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId)
                            .InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                            .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                .Where(BusinessEventFields.Type == (int)(BusinessEventType.PurchaseEvent))
                .AndWhere(BusinessEventLineFields.Type == BusinessEventLineTypeHierarchy.PurchaseEventFinancialLine)
                .AndWhere(!(BusinessEventLineFields.Type == (int)(BusinessEventLineType.GlobalTaxLine) & BusinessEventLineFields.Amount == 0))
                .AndWhere(BusinessEventFields.CardId != System.DBNull.Value)
                .AndWhere(whereClause)
                .Having(havingClause)
                .GroupBy(BusinessEventFields.AccountId, BusinessEventFields.Memo, BusinessEventFields.RecordId, JournalTransactionFields.RecordId,
                    JournalTransactionFields.Is13Period, JournalTransactionFields.JournalType, AccountFields.AcctType, AccountFields.Identifier,
                    BusinessEventFields.CardId, BusinessEventFields.DateOccurred, BusinessEventFields.Description, BusinessEventFields.IsEditable,
                    BusinessEventFields.IsDeletable, BusinessEventLineFields.AccountId)
                .Select(
                    amountColumn.As("Amount"),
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
                    BusinessEventLineFields.LineNumber.Min().As("Line"))
                .WithProjector<IFindTransactionDebitCredit>(FromCreditTransaction);
        }
    }
}
