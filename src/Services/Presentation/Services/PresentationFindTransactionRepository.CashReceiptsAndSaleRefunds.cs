/*
 * Builds LLBLGen QuerySpec queries and predicate fragments used to find customer cash receipts and
 * sale refunds. Each of the three query builders starts from business events that have a card,
 * inner-joins their journal transaction, left-joins an account, adds the shared filters from
 * CreateFindTransactionWhereClause or its group-by variant, and projects rows through
 * FromDebitTransaction into IFindTransactionDebitCredit. All three select the same aliases in the
 * same order, with Job and Payee fixed to empty strings. The four predicate methods only build and
 * return event-type and line-type conditions; they run no query.
 */
using System;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.QuerySpec;
using static SD.LLBLGen.Pro.QuerySpec.Functions;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    internal static partial class PresentationFindTransactionRepository
    {
        /// <summary>
        /// Finds CREDITSALE events with no allocated amount, one row per event. Amount is the
        /// event's header total (CachedAmount plus CachedTaxAmount), so 100 and 15 give 115. If
        /// either column is NULL, the SQL sum is NULL and Coalesce turns it into 0. Line is the
        /// constant 0 because no event lines are joined.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetUnallocatedCashReceiptsQuery(int? cardId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // The same expression is passed to the where clause for the amount range and selected
            // as Amount, so the filtered value and the shown value cannot differ.
            IEntityFieldCore entityFieldCore = Coalesce(BusinessEventFields.CachedAmount + BusinessEventFields.CachedTaxAmount, 0);

            PredicateExpression whereClause = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options, entityFieldCore);

            QueryFactory q = new QueryFactory();
            // The inner join drops events that have no journal transaction. The left join keeps
            // events that have no account, and their AccountType and Identifier come back as NULL.
            return q.Create()
                .From(q.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                        .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                .Where(BusinessEventFields.Type == BusinessEventType.CREDITSALE)
                .AndWhere(BusinessEventFields.AllocatedAmount == 0)
                .AndWhere(BusinessEventFields.CardId != DBNull.Value)
                .AndWhere(whereClause)
                .Select(entityFieldCore.As("Amount"),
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
                        Functions.Constant(0).As("Line"))
                .WithProjector(FromDebitTransaction);
        }

        /// <summary>
        /// Matches credit-sale events with a receive-payment line and a nonzero allocated amount,
        /// the opposite of the AllocatedAmount == 0 filter in the unallocated query. It refers to
        /// BusinessEventLineFields, so any query that uses it must join business event lines.
        /// </summary>
        private static PredicateExpression GetAllocatedCashReceiptsTransactionPredicate()
        {
            PredicateExpression transactionPredicates = new PredicateExpression();
            transactionPredicates.Add(((BusinessEventFields.Type == BusinessEventType.CREDITSALE) & (BusinessEventLineFields.Type == BusinessEventLineType.RECEIVEPAYMENTLINE)) & (BusinessEventFields.AllocatedAmount != 0));
            return transactionPredicates;
        }

        /// <summary>
        /// Pairs ReceivePaymentTran events with their receive-payment-to-sale-order lines; it also
        /// needs business event lines in the query's joins.
        /// </summary>
        private static PredicateExpression GetReceivePaymentToSaleOrderLinesPredicate()
        {
            PredicateExpression lineTransactionPredicates = new PredicateExpression();
            lineTransactionPredicates.Add((BusinessEventFields.Type == BusinessEventType.ReceivePaymentTran) & (BusinessEventLineFields.Type == BusinessEventLineType.RECEIVEPAYMENTTOSALEORDERLINE));
            return lineTransactionPredicates;
        }

        private static DynamicQuery<IFindTransactionDebitCredit> GetPayRefundForSaleEventLinesQuery(int? cardId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // A NULL sum, for example when every line amount is NULL, becomes 0.
            IEntityFieldCore entityFieldCore = Coalesce(BusinessEventLineFields.Amount.Sum(), 0);

            // The amount range is left out here because Amount is an aggregate, which SQL can only
            // test after grouping.
            PredicateExpression whereClause = CreateFindTransactionWhereClauseForGroupBy(cardId, dateFrom, dateTo, sourceJournalType, memo, period13Options);

            // Applies amountFrom and amountTo to the summed expression, so the range is checked
            // against the event's refund total rather than against each line.
            PredicateExpression havingClause = CreateFindTransactionHavingClause(amountFrom, amountTo, entityFieldCore);

            QueryFactory q = new QueryFactory();
            // The account join goes through the line's AccountId, so AccountType and Identifier
            // describe the line's account. Grouping also by BusinessEventLineFields.AccountId
            // splits one event into one row per distinct line account: three lines across two
            // accounts give two rows, each with its own sum and minimum line. Every selected field
            // that is not aggregated appears in GroupBy, as SQL requires.
            return q.Create()
                .From(q.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId)
                        .InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                        .LeftJoin(BusinessEventLineEntity.Relations.AccountEntityUsingAccountId))
                .Where(BusinessEventFields.Type == BusinessEventType.PayRefund)
                .AndWhere(BusinessEventLineFields.Type == BusinessEventLineType.PAYREFUNDFORSALEEVENTLINE)
                .AndWhere(BusinessEventFields.CardId != DBNull.Value)
                .AndWhere(whereClause)
                .Having(havingClause)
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
                        BusinessEventLineFields.AccountId)
                .Select(entityFieldCore.As("Amount"),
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
                .WithProjector(FromDebitTransaction);
        }

        /// <summary>
        /// Finds SALERETURN events with a card, one row per event, using the header total as Amount
        /// and 0 as Line, the same shape as the unallocated-receipt query. It has no
        /// allocated-amount condition, so returns are listed whether or not anything has been
        /// allocated.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetSettleSaleReturnsQuery(int? cardId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            IEntityFieldCore entityFieldCore = Coalesce(BusinessEventFields.CachedAmount + BusinessEventFields.CachedTaxAmount, 0);

            PredicateExpression whereClause = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options, entityFieldCore);

            QueryFactory q = new QueryFactory();
            return q.Create()
                .From(q.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                        .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                .Where(BusinessEventFields.Type == BusinessEventType.SALERETURN)
                .AndWhere(BusinessEventFields.CardId != DBNull.Value)
                .AndWhere(whereClause)
                .Select(entityFieldCore.As("Amount"),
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
                        Functions.Constant(0).As("Line"))
                .WithProjector(FromDebitTransaction);
        }

        /// <summary>
        /// Pairs sale-return events with the lines that settle them against sale events. It needs
        /// business event lines joined wherever it is used.
        /// </summary>
        private static PredicateExpression GetSettleSaleReturnToSaleEventLinesPredicate()
        {
            PredicateExpression transactionPredicates = new PredicateExpression();
            transactionPredicates.Add((BusinessEventFields.Type == BusinessEventType.SALERETURN) & (BusinessEventLineFields.Type == BusinessEventLineType.SETTLESALERETURNTOSALEEVENTLINE));
            return transactionPredicates;
        }

        /// <summary>
        /// Works like the previous predicate, but matches the lines that settle a sale return
        /// against sale orders.
        /// </summary>
        private static PredicateExpression GetSettleSaleReturnToSaleOrderLinesPredicate()
        {
            PredicateExpression lineTransactionPredicates = new PredicateExpression();
            lineTransactionPredicates.Add((BusinessEventFields.Type == BusinessEventType.SALERETURN) & (BusinessEventLineFields.Type == BusinessEventLineType.SETTLESALERETURNTOSALEORDERLINE));
            return lineTransactionPredicates;
        }
    }
}
