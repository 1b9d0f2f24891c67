/*
 * Builds three unexecuted LLBLGen QuerySpec queries for a transaction search. They cover purchase
 * events with a non-zero cached tax amount, employee payments whose allocated amount is zero, and
 * pay liability events expanded to their lines. Each query inner-joins business events to journal
 * transactions, left-joins the account, and projects the same aliased columns through
 * FromCreditTransaction into IFindTransactionDebitCredit, with empty Job and Payee and a constant
 * Line of 9999. The first two share CreateFindTransactionWhereClause for the optional filters. The
 * pay liability query builds its own predicate because its card filter targets a second, aliased
 * business event.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.QuerySpec;
using SourceJournalType = VALNEVIK.Huxley.API.SourceJournalType;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    internal static partial class PresentationFindTransactionRepository
    {
        /// <summary>
        /// The inner join drops purchase events that have no journal transaction, while the left
        /// join keeps rows whose account is missing, leaving AccountType and Identifier null.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetTaxedPurchasesQuery(int? cardId, DateTime? dateFrom,
            DateTime? dateTo, Huxley.API.SourceJournalType? sourceJournalType, decimal? amountFrom, decimal? amountTo,
            string memo, Period13Options period13Options)
        {
            // This one field is both passed to the shared where-clause builder and selected as
            // Amount, so the two must be changed together to keep referring to the same column.
            var businessEventAmountField = BusinessEventFields.CachedTaxAmount;

            var predicateExp = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo, sourceJournalType, amountFrom,
                amountTo, memo, period13Options, businessEventAmountField);

            var query = new QueryFactory();
            // Rows must be purchase events with non-zero CachedTaxAmount and a non-null CardId;
            // comparing to DBNull.Value renders as an IS NOT NULL test. The optional filters are
            // then ANDed on top of these.
            var summary =
                query.Create()
                    .From(query.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                            .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                    .Where(BusinessEventFields.Type == BusinessEventType.PurchaseEvent)
                    .AndWhere(BusinessEventFields.CachedTaxAmount != 0)
                    .AndWhere(BusinessEventFields.CardId != DBNull.Value)
                    .AndWhere(predicateExp)
                    .Select(businessEventAmountField.As("Amount"),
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
                    .WithProjector<IFindTransactionDebitCredit>(FromCreditTransaction);

            return summary;
        }

        /// <summary>
        /// Same shape as the taxed purchases query, but it selects employee payment events and uses
        /// CachedAmount as the amount column.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetAllocatedEmployeePaymentsQuery(int? cardId,
            DateTime? dateFrom, DateTime? dateTo, Huxley.API.SourceJournalType? sourceJournalType, decimal? amountFrom,
            decimal? amountTo, string memo, Period13Options period13Options)
        {
            // CachedAmount is handed to the shared builder and also selected as Amount, mirroring
            // the tax query's use of CachedTaxAmount.
            var businessEventAmountField = BusinessEventFields.CachedAmount;

            var predicateExp = CreateFindTransactionWhereClause(cardId, dateFrom, dateTo, sourceJournalType, amountFrom,
                amountTo, memo, period13Options, businessEventAmountField);

            var query = new QueryFactory();
            // Only employee payments with AllocatedAmount exactly zero and a non-null CardId
            // qualify; a payment with any allocated amount, positive or negative, is excluded.
            var summary =
                query.Create()
                    .From(query.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                            .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                    .Where(BusinessEventFields.Type == BusinessEventType.EmployeePayment)
                    .AndWhere(BusinessEventFields.AllocatedAmount == 0)
                    .AndWhere(BusinessEventFields.CardId != DBNull.Value)
                    .AndWhere(predicateExp)
                    .Select(businessEventAmountField.As("Amount"),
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
                    .WithProjector<IFindTransactionDebitCredit>(FromCreditTransaction);

            return summary;
        }

        /// <summary>
        /// Left-joining business event lines yields one row per line, so a pay liability event with
        /// three lines returns three rows with the same BusinessEventId. An event with no lines
        /// still returns one row with a null Amount.
        /// </summary>
        private static DynamicQuery<IFindTransactionDebitCredit> GetAllocatedPayLiabilityQuery(int? cardId,
            DateTime? dateFrom, DateTime? dateTo, Huxley.API.SourceJournalType? sourceJournalType, decimal? amountFrom,
            decimal? amountTo, string memo, Period13Options period13Options)
        {
            var businessEventAmountField = BusinessEventLineFields.Amount;
            // The range filters below compare against this calculated field built with "ABS",
            // while the raw signed line amount is what gets selected as Amount.
            var businessEventAmountCalulatedField = CreateCalculatedField("ABS", businessEventAmountField);

            // All conditions here are combined with AND, so supplying more filters can only narrow
            // the result.
            var predicateExprForAlloconsSummariesJournals = new PredicateExpression();
            if (cardId.HasValue)
            {
                // The card is matched on the aliased event reached through
                // PayLiabilityDetail.EmployeePaymentEventId, not on the pay liability event
                // itself. Lines without a detail row have a null alias CardId and therefore fail
                // this test.
                var oneToOnePredicateExpression = BusinessEventFields.CardId
                    .Source("PayLiabilityDetail_BusinessEvent") == cardId.Value;
                predicateExprForAlloconsSummariesJournals.AddWithAnd(oneToOnePredicateExpression);
            }

            // Both bounds are inclusive: with amountFrom 100 and amountTo 500, calculated values
            // of 100 and 500 both match.
            if (amountTo.HasValue)
                predicateExprForAlloconsSummariesJournals.AddWithAnd(businessEventAmountCalulatedField <= amountTo.Value);
            if (amountFrom.HasValue)
                predicateExprForAlloconsSummariesJournals.AddWithAnd(businessEventAmountCalulatedField >= amountFrom.Value);
            // Date bounds apply to the unaliased pay liability event and are inclusive at both
            // ends.
            if (dateFrom.HasValue)
                predicateExprForAlloconsSummariesJournals.AddWithAnd(BusinessEventFields.DateOccurred >= dateFrom.Value);
            if (dateTo.HasValue)
                predicateExprForAlloconsSummariesJournals.AddWithAnd(BusinessEventFields.DateOccurred <= dateTo.Value);

            // The journal type filter applies only when a source journal is given; otherwise every
            // journal type is returned.
            if (sourceJournalType.HasValue)
                predicateExprForAlloconsSummariesJournals.AddWithAnd(JournalTransactionFields.JournalType == sourceJournalType.Value);

            if (!string.IsNullOrEmpty(memo))
            {
                // The two Contains tests are OR-ed into one predicate before being ANDed in. A
                // memo found in either the journal description or the event memo is enough to
                // match.
                var predicate = JournalTransactionFields.Description.Contains(memo) |
                                BusinessEventFields.Memo.Contains(memo);
                predicateExprForAlloconsSummariesJournals.AddWithAnd(predicate);
            }

            // Is13Period is compared as 0 or 1. Any other Period13Options value adds neither
            // condition, so both period 13 and regular entries are returned.
            if (period13Options == Period13Options.NoPeriod13Entries)
                predicateExprForAlloconsSummariesJournals.AddWithAnd(JournalTransactionFields.Is13Period == 0);

            if (period13Options == Period13Options.OnlyPeriod13Entries)
                predicateExprForAlloconsSummariesJournals.AddWithAnd(JournalTransactionFields.Is13Period == 1);
            
            var query = new QueryFactory();
            // Besides the event type, only the predicate built above restricts rows; unlike the
            // other two queries, there is no AllocatedAmount or card-presence condition. The alias
            // name in the On clause must match the one used in the card filter, or that filter
            // would refer to a different table.
            var summary =
                query.Create()
                    .From(query.BusinessEvent.InnerJoin(BusinessEventEntity.Relations.JournalTransactionEntityUsingBusinessEventId)
                            .LeftJoin(BusinessEventEntity.Relations.BusinessEventLineEntityUsingParentBusinessEventId)
                            .LeftJoin(BusinessEventLineEntity.Relations.PayLiabilityDetailEntityUsingParentBusinessEventLineId)
                            .LeftJoin(query.BusinessEvent.As("PayLiabilityDetail_BusinessEvent"))
                            .On(BusinessEventFields.RecordId.Source("PayLiabilityDetail_BusinessEvent") ==
                                PayLiabilityDetailFields.EmployeePaymentEventId)
                            .LeftJoin(BusinessEventEntity.Relations.AccountEntityUsingAccountId))
                    .Where(BusinessEventFields.Type == BusinessEventType.PayLiability)
                    .AndWhere(predicateExprForAlloconsSummariesJournals)
                    .Select(businessEventAmountField.As("Amount"),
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
                    .WithProjector<IFindTransactionDebitCredit>(FromCreditTransaction);

            return summary;
        }
    }
}
