/*
 * Builds cash-report rows from ledger transaction lines that carry a tax transaction, filtered by
 * the request's period range, optional account and journal type. The query runs through the
 * LLBLGen collection and returns matching lines. Each line and its related transaction, account,
 * event and tax data is then flattened into an anonymous shape. Those rows are grouped and
 * aggregated in memory, and each group becomes one RptAccountTransactionCash whose ExpensedTax is
 * computed by GetPayedTaxValue in this partial class.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Wpf.Request.Misc;
    using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
    using VALNEVIK.Huxley.ServiceModel.Request;
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using Huxley.Core;
    using Huxley.Domain;
    using VALNEVIK.Huxley.DataAccessLayer;
    using VALNEVIK.Huxley.DataAccessLayer.FactoryClasses;
    using VALNEVIK.Huxley.DataAccessLayer.HelperClasses;
    using VALNEVIK.Huxley.PresentationDomain.Reporting;
    using SD.LLBLGen.Pro.ORMSupportClasses;


    public partial class PresentationSBEReportsRepository
    {
        public List<RptAccountTransactionCash> GetAccountTransactionCash(AccountProcessRequest request)
        {
            var accountTransactions = new List<RptAccountTransactionCash>();

            // The relation joins each line to its parent transaction so that the predicates on
            // LedgerTransactionEntityFields, period and journal type, can be evaluated in the same
            // query as the line-level filters.
            RelationCollection relationCollection = new RelationCollection();
            relationCollection.Add(LedgerTransactionEntity.Relations.LedgerTransactionLineEntityUsingTransactionId);

            var ledgerTransactionLineCollection = new LedgerTransactionLineCollection();

            PredicateExpression predicateExpression = new PredicateExpression();

            // Only lines linked to a tax transaction are loaded, so lines without tax never reach
            // the report.
            predicateExpression.And(LedgerTransactionLineFields.TaxTransactionId != (int?)null);

            // A period of zero means no bound on that side, for example StartPeriod 0 and
            // EndPeriod 6 keeps every period up to and including 6, and both zero keeps all
            // periods.
            if (request.StartPeriod != 0)
            {
                predicateExpression.And(LedgerTransactionEntityFields.PeriodId >= Convert.ToInt32(request.StartPeriod));
            }

            if (request.EndPeriod != 0)
            {
                predicateExpression.And(LedgerTransactionEntityFields.PeriodId <= Convert.ToInt32(request.EndPeriod));
            }

            // The account filter is added only for a positive SearchOption; zero or a negative
            // value returns lines for every account.
            if (request.SearchOption > 0)
            {
                predicateExpression.And(
                            LedgerTransactionLineFields.AccountId == request.AccountId);
            }

            predicateExpression.And(LedgerTransactionEntityFields.JournalType == (short)request.JournalType);

            // GetMulti executes the query and fills the collection; the projection below then
            // reads related entities through each line's navigation properties rather than through
            // this relation.
            ledgerTransactionLineCollection.GetMulti(predicateExpression, relationCollection);

            var transactionLines = ledgerTransactionLineCollection.Select(lt => new
            {
                Id = lt.LedgerTransaction.Id,
                AccountId = lt.AccountId,
                LineId = lt.Id,
                AccountNumber = lt.Account.Number,
                AccountName = lt.Account.Name,
                EventId = lt.SystemEventInstancePeriod.SystemEventInstance.SystemEventId,
                IDNumber = lt.LedgerTransaction.ReferenceNumber,
                Date = lt.LedgerTransaction.TransactionDate,
                Memo = lt.LedgerTransaction.Memo,
                IsP13 = lt.LedgerTransaction.IsPeriodEnd,
                LineAmount = lt.LineAmount,
                CachedAmount = lt.LedgerTransaction.CachedAmount,
                CachedTaxAmount = lt.LedgerTransaction.CachedTaxAmount,
                TaxTransactionId = lt.TaxTransactionId,
                TaxTransactionCalculatedTaxAmount = lt.TaxTransaction.CalculatedTaxAmount,
                TaxTransactionRate = lt.TaxTransaction.Rate,
                TaxTransactionTaxCodeType = lt.TaxTransaction.TaxCodeType,
                TaxTransactionTaxCodeThreshold = lt.TaxTransaction.TaxCode.Threshold,
                TotalPayedExpensedRate = lt.LedgerTransaction.TotalPayedExpensedRate,
                TotalPayedExpensedAmount = lt.LedgerTransaction.TotalPayedExpensedAmount
            });

            // The totalTaxRate step sums the group's tax rates, then subtracts luxury car tax
            // rates whose code threshold is above the line amount. For example, rates 10 and 33
            // with a luxury car tax threshold of 60000 on a 50000 line give 43 minus 33, so 10.
            // The other let values take the group's first item, and cached amounts may still be
            // null at this point.
            accountTransactions = (from line in transactionLines
                                   group line by new { line.Id, line.LineId, line.TaxTransactionId } into g
                                   let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                                   let totalTaxRate = (g.Sum(s => s.TaxTransactionRate) -
                                                       g.Where(s => s.TaxTransactionTaxCodeType == (short)TaxCodeType.LuxuryCarTax
                                                                    && s.TaxTransactionTaxCodeThreshold > s.LineAmount)
                                                        .Sum(i => i.TaxTransactionRate)) ?? 0
                                   let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).FirstOrDefault()
                                   let cachedAmount = g.Select(s => s.CachedAmount).FirstOrDefault()
                                   let lineAmount = g.Select(s => s.LineAmount).FirstOrDefault()
                                   let taxTransactionId = g.Key.TaxTransactionId
                                   let totalPayedExpensedRate = g.Select(s => s.TotalPayedExpensedRate).FirstOrDefault()
                                   let totalPayedExpensedAmount = g.Select(s => s.TotalPayedExpensedAmount).FirstOrDefault()
                                   let taxCodeType = g.Select(s => s.TaxTransactionTaxCodeType).FirstOrDefault()
                                   select new RptAccountTransactionCash
                                   {
                                       // Row fields come from the group's first item, since every
                                       // item in a group shares the same transaction, line and tax
                                       // transaction keys.
                                       Id = g.Select(i => i.Id).FirstOrDefault(),
                                       AccountId = g.Select(i => i.AccountId).FirstOrDefault(),
                                       AccountNumber = g.Select(i => i.AccountNumber).FirstOrDefault(),
                                       AccountName = g.Select(i => i.AccountName).FirstOrDefault(),
                                       EventId = g.Select(i => i.EventId).FirstOrDefault(),
                                       IDNumber = g.Select(i => i.IDNumber).FirstOrDefault(),
                                       JournalType = SourceJournalType.Receipts,
                                       Source = ReportHelper.ConvertJournalTypeToSrc((short)SourceJournalType.Receipts),
                                       Date = g.Select(i => i.Date).FirstOrDefault(),
                                       Memo = g.Select(i => i.Memo).FirstOrDefault(),
                                       IsP13 = g.Select(i => i.IsP13).FirstOrDefault(),
                                       Debit = lineAmount,
                                       ExpensedTax = GetPayedTaxValue(cachedAmount ?? 0,
                                                   cachedTaxAmount ?? 0,
                                                   lineAmount, lineAmount, taxCodeType,
                                                   totalCalculatedTax,
                                                   totalPayedExpensedRate,
                                                   totalPayedExpensedAmount, taxTransactionId,
                                                   totalTaxRate)
                                   }).ToList();

            // An empty list is returned when no lines match the filters.
            return accountTransactions;
        }
    }
}
