/*
 * Turns the raw purchase rows returned by _sbeReportsRepository into one report row per purchase
 * line and tax transaction. Rows are grouped on Id, LineId, PayLineId and TaxTransactionId. Within
 * each group, calculated tax is summed, and every other value is taken from the group's first row.
 * These values are passed to GetApplyCreditValue for DebitCredit and to GetPayedTaxValue for
 * ExpensedTax.
 */
using VALNEVIK.Huxley.Core.Utilities;
using VALNEVIK.Huxley.Core.Utilities.Contracts;
using VALNEVIK.Huxley.DataAccess;
using VALNEVIK.Huxley.PresentationDomain.Helpers;
using VALNEVIK.Huxley.PresentationDomain.Reporting.DataAccess;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.PresentationDomain.Reporting.FxImpact.DataAccess;
using VALNEVIK.Huxley.PresentationDomain.Reporting.FxImpact.Entities;
using VALNEVIK.Huxley.PresentationDomain.ReportSelectionCriteria;
using VALNEVIK.Huxley.PresentationDomain.Sales.Repositories;
using VALNEVIK.Huxley.PresentationDomain.Shared.Helpers;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.Infrastructure.Common.Shared.ValueObjects;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository
    {
        public List<RptDebitValue> ReportSBEPurchases(ReportBuilderQueryParameters reportDefinition)
        {
            // Only TaxTransactionCalculatedTaxAmount is summed across the group. For a group of
            // three rows with calculated tax of 1.5, 2 and 0.5, totalCalculatedTax is 4.0. The
            // rates, cached amounts, payline amount and line amount come from the first row alone,
            // so they are assumed equal across the group. taxCodeCollectedBehaviour is the same
            // for every group because it comes from reportDefinition. An empty source yields no
            // groups and an empty list.
            var reportTransactionsDict =
                from l in _sbeReportsRepository.ReportSBEPurchases(reportDefinition)
                // Purchases
                group l by new { l.Id, l.LineId, l.PayLineId, l.TaxTransactionId } into g
                let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                let totalTaxRate = g.Select(s => s.totalTaxRate).FirstOrDefault()
                let postEventTax = g.Select(s => s.postEventTax).FirstOrDefault()
                let cachedTaxAmount = g.Select(s => s.cachedTaxAmount).FirstOrDefault()
                let cachedAmount = g.Select(s => s.cachedAmount).FirstOrDefault()
                let paylineAmount = g.Select(s => s.paylineAmount).FirstOrDefault()
                let lineAmount = g.Select(s => s.lineAmount).FirstOrDefault()
                let taxTransactionId = g.Select(s => s.taxTransactionId).FirstOrDefault()
                let totalPayedExpensedRate = g.Select(s => s.payExpenseTaxRate).FirstOrDefault()
                let totalPayedExpensedAmount = g.Select(s => s.payExpenseAmount).FirstOrDefault()
                let taxCodeCollectedBehaviour = reportDefinition.taxCodeCollectedBehaviour
                let taxCodeType = g.Select(s => s.taxCodeType).FirstOrDefault()
                select new RptDebitValue
                {
                    // Every output row is stamped as a purchase journal with its matching source
                    // code, whatever the underlying rows hold. The two computed columns receive
                    // the same amounts in different forms. GetApplyCreditValue gets the nullable
                    // cached amounts as they are. GetPayedTaxValue gets them with null turned into
                    // the type's default. When taxCodeCollectedBehaviour is null, its default is
                    // passed instead.
                    Id = g.Select(s => s.Id).FirstOrDefault(),
                    AccountId = g.Select(a => a.AccountId).FirstOrDefault(),
                    AccountNumber = g.Select(a => a.AccountNumber).FirstOrDefault(),
                    AccountName = g.Select(a => a.AccountName).FirstOrDefault(),
                    EventId = g.Select(a => a.EventId).FirstOrDefault(),
                    IDNumber = g.Select(s => s.IDNumber).FirstOrDefault(),
                    JournalType = SourceJournalType.Purchase,
                    Source = ReportHelper.ConvertJournalTypeToSrc(SourceJournalType.Purchase),
                    Date = g.Select(a => a.Date).FirstOrDefault(),
                    Memo = g.Select(a => a.Memo).FirstOrDefault(),
                    IsP13 = g.Select(a => a.IsP13).FirstOrDefault(),
                    DebitCredit = GetApplyCreditValue(
                               cachedTaxAmount,
                               cachedAmount,
                               paylineAmount,
                               lineAmount,
                               totalCalculatedTax,
                               postEventTax,
                               taxTransactionId,
                               totalTaxRate,
                               taxCodeCollectedBehaviour.GetValueOrDefault()
                               ),
                    ExpensedTax = GetPayedTaxValue(
                        cachedAmount.GetValueOrDefault(),
                        cachedTaxAmount.GetValueOrDefault(),
                        paylineAmount,
                        lineAmount,
                        taxCodeType: taxCodeType,
                        taxTransactionTotalCalculatedTax: totalCalculatedTax,
                        payExpenseTaxRate: totalPayedExpensedRate,
                        payExpenseAmount: totalPayedExpensedAmount,
                        expenseTaxTransactionId: taxTransactionId,
                        taxTransactionTaxRate: totalTaxRate
                        )
                };

            // The query is deferred. Fetching, grouping and both calculations run only here, once
            // per call, and the results are copied into a list.
            return reportTransactionsDict.ToList();

        }
    }
}
