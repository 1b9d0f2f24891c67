/*
 * Builds LLBLGen QuerySpec queries that find cash payments and purchase refunds for a transaction
 * search. Each query projects the same aliased columns into IFindTransactionDebitCredit rows.
 * Unallocated cash payments give one row per business event. Allocated ones give one row per
 * credit line. Received refunds give one summed row per event and line account. Search filters
 * come from shared where and having helpers, and the queries are returned unexecuted so the caller
 * decides when to fetch.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using SD.LLBLGen.Pro.QuerySpec;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using SD.LLBLGen.Pro.ORMSupportClasses;


namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    internal static partial class PresentationFindTransactionRepository
    {private static DynamicQuery<IFindTransactionDebitCredit> GetUnallocatedCashPaymentsQuery(int? cardId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType,
           decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // SQL addition yields NULL if either operand is NULL, so the coalesce covers that
            // whole sum. For example, 100 plus 10 gives 110, but 100 plus NULL gives 0 rather than
            // 100.
            var amountField = Functions.Coalesce(BusinessEventFields.CachedAmount + BusinessEventFields.CachedTaxAmount, 0);
            // The helper receives amountField, so any amount filtering it builds works on the same
            // expression that is projected as Amount.
            var p = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options, amountField)
                ;

            QueryFactory queryFactory = new QueryFactory();

            // Allocated amount of zero picks events that have no line breakdown, so the row comes
            // straight from the event and Line is fixed at 0. The account left join keeps events
            // that have no account.
            return queryFactory.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId)
                .Where(BusinessEventFields.Type == (int)BusinessEventType.Cash & BusinessEventFields.AllocatedAmount == 0 & BusinessEventFields.CardId != System.DBNull.Value)
                .AndWhere(p)
                .Select(
                amountField.As("Amount"),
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
                Functions.Constant("").As("Job"),
                  BusinessEventFields.Address.As("Payee"),
                  Functions.Constant(0).As("Line")
                )
                .WithProjector(FromCreditTransaction);
        }

        /// <summary>
        /// Complements the unallocated query on AllocatedAmount != 0, so a cash event appears
        /// through one query or the other, never both.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetAllocatedCashPaymentsQuery(int? cardId, DateTime? dateFrom, DateTime? dateTo, 
            SourceJournalType? sourceJournalType, decimal? amountFrom, decimal? amountTo, string memo, Period13Options options)
        {
            // Unlike the unallocated query, the amount comes from each credit line rather than
            // from the event's cached totals.
            var amountField = Functions.Coalesce(BusinessEventLineFields.Amount, 0);
            var p = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, options, amountField);

            QueryFactory queryFactory = new QueryFactory();

            // Joining lines makes the result one row per credit line, so one event can produce
            // several rows that differ in Amount, Line and account. The account is joined through
            // the line's AccountId, not the event's.
            return queryFactory.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId).InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                .LeftJoin(BusinessEventLineEntity.Relations.AccountEntityUsingAccountId)
                .Where(BusinessEventFields.Type == (int)BusinessEventType.Cash & BusinessEventLineFields.Type == (int)BusinessEventLineType.Credit & BusinessEventFields.AllocatedAmount != 0 & BusinessEventFields.CardId != System.DBNull.Value)
                .AndWhere(p)
                .Select(
                    amountField.As("Amount"),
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
                    BusinessEventLineFields.LineNumber.As("Line")
                )
                .WithProjector(FromDebitTransaction);
        }

        /// <summary>
        /// Each call returns a new PredicateExpression, so a caller can add further conditions to
        /// it without affecting other queries.
        /// </summary>
        private static PredicateExpression GetPayBillToPurchaseEventLinesPredicate()
        {
            PredicateExpression pEx = new PredicateExpression();
            // Pairs the PayBill event type with PurchaseExtract lines, while the next method pairs
            // it with PurchaseOrderExtract lines instead.
            pEx.Add(BusinessEventFields.Type == (int)BusinessEventType.PayBill
                        & BusinessEventLineFields.Type == (int)BusinessEventLineType.PurchaseExtract);
            return pEx;
        }

        private static PredicateExpression GetPayBillToPurchaseOrderLinesPredicate()
        {
            PredicateExpression pEx = new PredicateExpression();
            // Same event type as the method above, differing only in the line type it matches.
            pEx.Add(BusinessEventFields.Type == (int)BusinessEventType.PayBill
                        & BusinessEventLineFields.Type == (int)BusinessEventLineType.PurchaseOrderExtract);
            return pEx;
        }

        private static DynamicQuery<IFindTransactionDebitCredit> GetReceiveRefundForPurchaseEventLinesQuery(int? cardId, DateTime? dateFrom, DateTime? dateTo, 
            SourceJournalType? sourceJournalType, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // The field type must be non-null
            var amountField = Functions.Coalesce(BusinessEventLineFields.Amount.Sum(), 0);
            // The amount range is left out here because the amount is an aggregate. A WHERE clause
            // cannot filter on SUM, so the range is applied after grouping.
            var p = CreateFindTransactionWhereClauseForGroupBy(cardId, dateFrom, dateTo, sourceJournalType, memo, period13Options);
            // Builds the HAVING condition against the summed amountField, so amountFrom and
            // amountTo are compared to each group's total.
            var q = CreateFindTransactionHavingClause(amountFrom, amountTo, amountField);

            QueryFactory queryFactory = new QueryFactory();

            // Grouping by the event, journal and account columns plus the line's AccountId merges
            // CashExtract lines per event and account. For example, lines of 40 and 60 on one
            // account become a single row with Amount 100. Line is the smallest LineNumber in that
            // group, and Payee is empty because Address is not in the grouping.
            return queryFactory.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId).InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                .LeftJoin(BusinessEventLineEntity.Relations.AccountEntityUsingAccountId)
                .Where(BusinessEventFields.Type == (int)BusinessEventType.ReceiveRefund & BusinessEventLineFields.Type == (int)BusinessEventLineType.CashExtract &
                BusinessEventFields.CardId != System.DBNull.Value)
                .AndWhere(p)
                .Having(q)
                .GroupBy(BusinessEventFields.AccountId, BusinessEventFields.Memo, BusinessEventFields.RecordId, JournalTransactionFields.RecordId, JournalTransactionFields.Is13Period, JournalTransactionFields.JournalType,
                        AccountFields.AcctType, AccountFields.Identifier, BusinessEventFields.CardId, BusinessEventFields.DateOccurred, BusinessEventFields.Description, BusinessEventFields.IsEditable,
                        BusinessEventFields.IsDeletable, BusinessEventLineFields.AccountId)
                .Select
                (
                    amountField.As("Amount"),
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
                  BusinessEventLineFields.LineNumber.Min().As("Line")
                )
                .WithProjector(FromCreditTransaction);
        }
        
    }
}
