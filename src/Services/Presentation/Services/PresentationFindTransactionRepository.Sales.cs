/*
 * Builds three LLBLGen dynamic queries over sale business events for the find-transactions search,
 * each projecting rows into IFindTransactionDebitCredit through FromDebitTransaction with the same
 * fifteen columns in the same order. Historical lines yield one row per matching line, financial
 * lines are summed per group, and taxed sales yield one row per event carrying its cached tax
 * amount. All three take the same search parameters and hand them to shared where-clause builders,
 * and they only compose queries without running them.
 */
using System;
using System.Data.Common;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.QuerySpec;
using SD.LLBLGen.Pro.QuerySpec.Adapter;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    internal static partial class PresentationFindTransactionRepository
    {
        /// <summary>
        /// Returns one row per sale-event historical line, so a sale with several such lines
        /// appears several times, each with its own LineNumber as Line.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetSaleEventHistoricalLinesQuery(
            int? cardId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType,
            decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // Null line amounts become 0, so the amount range filter and the projected Amount both
            // see 0 rather than null.
            IEntityFieldCore amount = Functions.Coalesce(BusinessEventLineFields.Amount, 0);

            // The coalesced amount is passed in so the amountFrom/amountTo bounds apply per line,
            // before any grouping.
            PredicateExpression whereClause = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo,
                sourceJournalType, amountFrom, amountTo, memo, period13Options, amount);
            
            // The inner joins drop events without lines or without a journal transaction, while
            // the left join keeps events with no account, leaving AccountType and Identifier null
            // for them.
            var query = new QueryFactory().
                Create()
                .From(
                    new QueryFactory().BusinessEvent
                        .InnerJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId)
                        .InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                        .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                .Where(BusinessEventFields.Type == (int)BusinessEventType.Sale)
                .AndWhere(BusinessEventLineFields.Type == (int)BusinessEventLineType.SaleEventHistoricalLine)
                .AndWhere(BusinessEventFields.CardId != DBNull.Value)
                .AndWhere(whereClause)
                .Select(amount.As("Amount"), // Order matter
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
                .WithProjector(FromDebitTransaction);
            // The query is only composed here; the caller decides when to fetch it.
            return query;
        }

        /// <summary>
        /// Sums financial lines per group, so several lines of one event that share the grouped
        /// fields come back as a single row.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetSaleEventFinancialLinesQuery(
            int? cardId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType,
            decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // Summing before coalescing means a group whose amounts are all null reports 0 instead
            // of null.
            var amount = Functions.Coalesce(BusinessEventLineFields.Amount.Sum(), 0);

            // The group-by variant takes no amount bounds, because the amount here is an aggregate
            // that a WHERE clause cannot test.
            PredicateExpression whereClause = CreateFindTransactionWhereClauseForGroupBy(cardId, dateFrom, dateTo,
                sourceJournalType, memo, period13Options);
            
            // Amount bounds are applied after grouping, so the range is checked against each
            // group's total; for example lines of 40 and 70 pass an amountFrom of 100 as a total
            // of 110, though neither line alone would.
            PredicateExpression havingClause = CreateFindTransactionHavingClause(amountFrom, amountTo, amount);
            
            // Zero-amount charge calculation lines are excluded before summing, so they never
            // create a row of their own.
            var query = new QueryFactory().
                Create()
                .From(
                    new QueryFactory().BusinessEvent
                        .InnerJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId)
                        .InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                        .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                .Where(BusinessEventFields.Type == (int)BusinessEventType.Sale)
                .AndWhere(BusinessEventLineFields.Type == BusinessEventLineTypeHierarchy.SaleEventFinancialLine)
                .AndWhere(!(BusinessEventLineFields.Type == (int)BusinessEventLineType.SaleEventChargeCalc
                        & BusinessEventLineFields.Amount == 0))
                .AndWhere(BusinessEventFields.CardId != DBNull.Value)
                .AndWhere(whereClause)
                .Having(havingClause)
                .Select(amount.As("Amount"), // Order matter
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
                .GroupBy(BusinessEventFields.AccountId,
                        BusinessEventFields.Memo,
                        BusinessEventFields.RecordId,
                        JournalTransactionFields.RecordId,
                        JournalTransactionFields.Is13Period,
                        JournalTransactionFields.JournalType,
                        AccountFields.AcctType, 
                        AccountFields.Identifier,
                        BusinessEventFields.CardId,
                        BusinessEventFields.DateOccurred,
                        BusinessEventFields.Description,
                        BusinessEventFields.IsEditable,
                        BusinessEventFields.IsDeletable,
                        BusinessEventLineFields.AccountId
                )
                .WithProjector(FromDebitTransaction);

            // Line reports the smallest line number in each group. Grouping includes the line's
            // AccountId without selecting it, so lines posted to different accounts stay in
            // separate rows that can look alike.
            return query;
        }

        /// <summary>
        /// Adds one row per sale event that carries tax, reading the amount from the event itself
        /// rather than from its lines.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetTaxedSalesQuery(int? cardId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType,
            decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // Used as stored, without a coalesce; null amounts are excluded anyway, because the !=
            // 0 test is not true for null in SQL.
            var amount = BusinessEventFields.CachedTaxAmount;

            // The bounds are applied to the cached tax amount, not to any line total.
            PredicateExpression whereClause = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo,
                 sourceJournalType, amountFrom, amountTo, memo, period13Options, amount);

            // No line join is made, so each event yields one row per joined journal transaction.
            // Line is the constant 9999, which keeps the column list identical to the other two
            // queries.
            var query = new QueryFactory().
                Create()
                .From(
                    new QueryFactory().BusinessEvent
                        .InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                        .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                .Where(BusinessEventFields.Type == (int)BusinessEventType.Sale)
                .AndWhere(BusinessEventFields.CachedTaxAmount != 0)
                .AndWhere(BusinessEventFields.CardId != DBNull.Value)
                .AndWhere(whereClause)
                .Select(amount.As("Amount"), // Order matter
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
                        Functions.Constant(9999).As("Line"))
                .WithProjector(FromDebitTransaction);
            // The rows share the debit/credit shape and projector of the line queries, so a caller
            // can handle all three query results the same way.
            return query;
        }
    }
}
