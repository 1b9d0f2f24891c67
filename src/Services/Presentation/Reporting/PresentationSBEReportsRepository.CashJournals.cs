/*
 * Builds cash-basis report rows from four cached sources (purchases, spends, sales and receipts)
 * and returns them as paged lists or as a general ledger. Each source query applies the request's
 * date, financial-year and period arguments and groups rows per line item and tax transaction. It
 * then derives amounts through GetDebitCreditValue and GetPayedTaxValue: purchases and spends fill
 * Debit and ExpensedTax, while sales and receipts fill Credit and CollectedTax.
 * GetCashTransactions merges the chosen sources, and the four journal methods fold one source into
 * a summary row per event. These five methods pass the materialized rows through
 * GetAllocatedAmount before sorting and paging. BuildGeneralLedgerCash maps finished rows into
 * journals and account transactions and hands them to a builder that a director constructs.
 */
using VALNEVIK.CommLed.Core.SystemServices.NotificationServices;
using Huxley.BusinessLayer;
using Huxley.BusinessLayer.Linq2Entities.EntityFramework.Huxley;
using Huxley.BusinessLayer.Linq2Entities.EntityFramework.Report;
using Huxley.BusinessLayer.Linq2Entities.RelationalMappingHelpers;
using Huxley.DataAccessLayer;
using Huxley.Domain.LLBLGen.HelperClasses;
using Huxley.IAPI;
using Huxley.Services.Presentation;
using Huxley.ServiceModel.Reporting;
using Huxley.ServiceModel.TransactionJournal;
using Huxley.Services.DtoModel.Reporting;
using Huxley.Services.Factories.Reporting;
using Huxley.Services.Presentation.Utils;
using Huxley.Services.Presentation.Parameters;
using Huxley.PresentationDomain.Reporting;
using Huxley.PresentationDomain.Reporting.ParametersValidation;
using Huxley.Report.API;
using Huxley.Report.API.ViewModels;
using Huxley.Services.API.Reporting.Contracts;
using Huxley.Utilities;
using Huxley.Utilities.Constraints;
using Huxley.Utilities.Helpers;
using Huxley.Utilities.Records;
using Huxley.VersionIndependent.Utilities.Extensions;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Core.Utilities;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.Services.Presentation.Utils.Extensions.Reporting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository
    {
        /// <summary>
        /// Returns one page of cash rows drawn from any or all of the four sources, sorted by date.
        /// The source is chosen by matching cashParameters.CashType against display names. The four
        /// queries are only declared up front, and a query runs when AddRange enumerates it, so
        /// sources that are not selected never execute. lastPage comes from GetPage. CreatedDate is
        /// the local clock time at entry, taken before any query runs.
        /// </summary>
        public List<RptAccountTransactionCash> GetCashTransactions(ReportSearchCriteria parameters, CashParameterValidation cashParameters, out int lastPage, out DateTime CreatedDate)
        {
            CreatedDate = DateTime.Now;
            // Collects the selected sources in a fixed order: purchases, spends, sales, receipts.
            // It stays empty, and the page is empty, when CashType matches none of the display
            // names below.
            List<RptAccountTransactionCash> returnValue = new List<RptAccountTransactionCash>();

            // Purchases source, narrowed by the date, financial-year and period arguments, with
            // POS invoice types excluded. Grouping by Id, line, line item, payment tax transaction
            // and hyperlink flag yields one output row per distinct key. The lets fold that
            // group's rows into totals. totalTaxRate sums every rate, then removes the rates of
            // NonRecoverable rows whose threshold exceeds the line amount. For example, rates 10
            // and 5, where the 5 row is NonRecoverable with threshold 200 and line amount 150,
            // give 15 − 5 = 10. If the whole expression is null, the rate becomes 0.
            var queryCashPurchases = from v in GetCachedCashPurchases(dbContext, parameters.CriteriaId, parameters.ReportType, parameters.BooksId)
                                     .WithDates(cashParameters.DateFrom, cashParameters.DateTo, cashParameters.DateFromTo, cashParameters.DateToTo)
                                     .WithFinYears(cashParameters.FinYearFrom, cashParameters.FinYearTo)
                                     .WithPeriod(cashParameters.Period).WithNotInvoiceType((int)InvoiceType.POS)
                                     group v by new { v.Id, v.ExpensedLineId, v.ExpensedLineItemId, v.PaymentTaxTransactionId, v.IsHyperlinkEnabled } into g
                                     let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                                     let totalTaxRate = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == (short)TaxCodeType.NonRecoverable && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)).GetValueOrDefault(0)
                                     let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).FirstOrDefault()
                                     let cachedAmount = g.Select(s => s.CachedAmount).FirstOrDefault()
                                     let paylineAmount = g.Select(s => s.AllocatedAmount).FirstOrDefault()
                                     let lineAmount = g.Select(s => s.LineAmount).FirstOrDefault()
                                     let taxTransactionId = g.Key.PaymentTaxTransactionId
                                     let totalPayedExpensedRate = totalTaxRate * (totalCalculatedTax) / 100
                                     let totalPayedExpensedAmount = g.Sum(i => i.TaxTransactionAmount) - totalPayedExpensedRate
                                     let taxCodeType = g.Select(s => s.PaymentTaxCodeType).FirstOrDefault(t => t == (short)TaxCodeType.NonRecoverable)
                                     select new RptAccountTransactionCash
                                     {
                                         // totalPayedExpensedRate is totalTaxRate ×
                                         // totalCalculatedTax / 100, and totalPayedExpensedAmount
                                         // subtracts it from the summed tax amounts. With rate 10,
                                         // calculated tax 20 and tax amounts 18, that gives 2 and
                                         // 16. The cached, allocated and line amounts and every
                                         // FirstOrDefault field here come from the group's first
                                         // row, so differing values in later rows are ignored.
                                         // taxCodeType is NonRecoverable if any row has that
                                         // payment code, otherwise its type's default. AccountId
                                         // is the same fixed value on every row; the journal
                                         // methods overwrite it with RevisionId.
                                         Id = g.Select(q => q.Id).FirstOrDefault(),
                                         AccountId = -99999,
                                         EventId = g.Select(q => q.EventId).FirstOrDefault(),
                                         IDNumber = g.Select(q => q.IDNumber).FirstOrDefault(),
                                         JournalType = VALNEVIK.Huxley.API.SourceJournalType.Invoice,
                                         Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.Invoice),
                                         Date = g.Select(x => x.Date).FirstOrDefault(),
                                         Memo = g.Select(q => q.Memo).FirstOrDefault(),
                                         IsP13 = g.Select(q => q.IsP13).FirstOrDefault(),
                                         Debit = GetDebitCreditValue(cachedAmount.GetValueOrDefault(),
                                                                    cachedTaxAmount.GetValueOrDefault(),
                                                                    paylineAmount,
                                                                    (decimal?)lineAmount,
                                                                    totalCalculatedTax,
                                                                    taxTransactionId,
                                                                    totalTaxRate),
                                         ExpensedTax = GetPayedTaxValue(cachedAmount.GetValueOrDefault(),
                                                                      cachedTaxAmount.GetValueOrDefault(),
                                                                      paylineAmount,
                                                                      (decimal?)lineAmount,
                                                                      taxCodeType,
                                                                      totalCalculatedTax,
                                                                      totalPayedExpensedRate,
                                                                      totalPayedExpensedAmount,
                                                                      taxTransactionId,
                                                                      totalTaxRate)
                                     };

            // Spends source. It uses the same grouping and totals as purchases and also writes
            // Debit and ExpensedTax, but it has no POS invoice-type filter.
            var queryCashSpends = from v in GetCachedCashSpends(dbContext, parameters.CriteriaId, parameters.ReportType, parameters.BooksId)
                                  .WithDates(cashParameters.DateFrom, cashParameters.DateTo, cashParameters.DateFromTo, cashParameters.DateToTo)
                                  .WithFinYears(cashParameters.FinYearFrom, cashParameters.FinYearTo)
                                  .WithPeriod(cashParameters.Period)
                                  group v by new { v.Id, v.ExpensedLineId, v.ExpensedLineItemId, v.PaymentTaxTransactionId, v.IsHyperlinkEnabled } into g
                                  let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                                  let totalTaxRate = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == (short)TaxCodeType.NonRecoverable && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)).GetValueOrDefault(0)
                                  let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).FirstOrDefault()
                                  let cachedAmount = g.Select(s => s.CachedAmount).FirstOrDefault()
                                  let paylineAmount = g.Select(s => s.AllocatedAmount).FirstOrDefault()
                                  let lineAmount = g.Select(s => s.LineAmount).FirstOrDefault()
                                  let taxTransactionId = g.Key.PaymentTaxTransactionId
                                  let totalPayedExpensedRate = totalTaxRate * (totalCalculatedTax) / 100
                                  let totalPayedExpensedAmount = g.Sum(i => i.TaxTransactionAmount) - totalPayedExpensedRate
                                  let taxCodeType = g.Select(s => s.PaymentTaxCodeType).FirstOrDefault(t => t == (short)TaxCodeType.NonRecoverable)
                                  select new RptAccountTransactionCash
                                  {
                                      // These rows differ from purchase rows only in JournalType
                                      // and Source, both SpendMoney, which is what still tells the
                                      // two apart in a merged list since both fill Debit.
                                      Id = g.Select(q => q.Id).FirstOrDefault(),
                                      AccountId = -99999,
                                      EventId = g.Select(q => q.EventId).FirstOrDefault(),
                                      IDNumber = g.Select(q => q.IDNumber).FirstOrDefault(),
                                      JournalType = VALNEVIK.Huxley.API.SourceJournalType.SpendMoney,
                                      Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.SpendMoney),
                                      Date = g.Select(x => x.Date).FirstOrDefault(),
                                      Memo = g.Select(q => q.Memo).FirstOrDefault(),
                                      IsP13 = g.Select(q => q.IsP13).FirstOrDefault(),
                                      Debit = GetDebitCreditValue(cachedAmount.GetValueOrDefault(),
                                                                 cachedTaxAmount.GetValueOrDefault(),
                                                                 paylineAmount,
                                                                 (decimal?)lineAmount,
                                                                 totalCalculatedTax,
                                                                 taxTransactionId,
                                                                 totalTaxRate),
                                      ExpensedTax = GetPayedTaxValue(cachedAmount.GetValueOrDefault(),
                                                                     cachedTaxAmount.GetValueOrDefault(),
                                                                     paylineAmount,
                                                                     (decimal?)lineAmount,
                                                                     taxCodeType,
                                                                     totalCalculatedTax,
                                                                     totalPayedExpensedRate,
                                                                     totalPayedExpensedAmount,
                                                                     taxTransactionId,
                                                                     totalTaxRate)
                                  };

            // Sales source, filtered like purchases including the POS exclusion, but grouped by
            // the uncollected line, line item and receipt tax transaction. The same rate rule
            // applies under the name collectedTaxRate. totalCollectedRate and totalCollectedAmount
            // mirror the purchase totals: rate 10 and calculated tax 20 give 2, subtracted from
            // the summed tax amounts. taxCodeType reads ReceiptTaxCodeType instead of the payment
            // code.
            var queryCashSales = from v in GetCachedCashSales(dbContext, parameters.CriteriaId, parameters.ReportType, parameters.BooksId)
                                 .WithDates(cashParameters.DateFrom, cashParameters.DateTo, cashParameters.DateFromTo, cashParameters.DateToTo)
                                 .WithNotInvoiceType((int)InvoiceType.POS)
                                 .WithFinYears(cashParameters.FinYearFrom, cashParameters.FinYearTo)
                                 .WithPeriod(cashParameters.Period)
                                 group v by new { v.Id, v.UncollectedLineId, v.UncollectedLineItemId, v.ReceiptTaxTransactionId, v.IsHyperlinkEnabled } into g
                                 let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                                 let collectedTaxRate = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == (short)TaxCodeType.NonRecoverable && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)).GetValueOrDefault(0)
                                 let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).FirstOrDefault()
                                 let cachedAmount = g.Select(s => s.CachedAmount).FirstOrDefault()
                                 let allocatedAmount = g.Select(s => s.AllocatedAmount).FirstOrDefault()
                                 let lineAmount = g.Select(s => s.LineAmount).FirstOrDefault()
                                 let taxTransactionId = g.Key.ReceiptTaxTransactionId
                                 let totalCollectedRate = collectedTaxRate * (totalCalculatedTax) / 100
                                 let totalCollectedAmount = g.Sum(i => i.TaxTransactionAmount) - totalCollectedRate
                                 let taxCodeType = g.Select(s => s.ReceiptTaxCodeType).FirstOrDefault(t => t == (short)TaxCodeType.NonRecoverable)
                                 select new RptAccountTransactionCash()
                                 {
                                     // Sales are tagged Invoice, the same JournalType as
                                     // purchases, so in a merged list the side that is filled,
                                     // Credit rather than Debit, separates them. Credit and
                                     // CollectedTax come from the same two helpers the payment
                                     // queries use for Debit and ExpensedTax, fed with the
                                     // receipt-side totals.
                                     Id = g.Select(q => q.Id).FirstOrDefault(),
                                     AccountId = -99999,
                                     EventId = g.Select(q => q.EventId).FirstOrDefault(),
                                     IDNumber = g.Select(q => q.IDNumber).FirstOrDefault(),
                                     JournalType = VALNEVIK.Huxley.API.SourceJournalType.Invoice,
                                     Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.Invoice),
                                     Date = g.Select(x => x.Date).FirstOrDefault(),
                                     Memo = g.Select(q => q.Memo).FirstOrDefault(),
                                     IsP13 = g.Select(q => q.IsP13).FirstOrDefault(),
                                     Credit = GetDebitCreditValue(cachedAmount.GetValueOrDefault(),
                                                                  cachedTaxAmount.GetValueOrDefault(),
                                                                  allocatedAmount,
                                                                  (decimal?)lineAmount,
                                                                  totalCalculatedTax,
                                                                  taxTransactionId,
                                                                  collectedTaxRate),
                                     CollectedTax = GetPayedTaxValue(cachedAmount.GetValueOrDefault(),
                                                                       cachedTaxAmount.GetValueOrDefault(),
                                                                       allocatedAmount,
                                                                       (decimal?)lineAmount,
                                                                       taxCodeType,
                                                                       totalCalculatedTax,
                                                                       totalCollectedRate,
                                                                       totalCollectedAmount,
                                                                       taxTransactionId,
                                                                       collectedTaxRate)
                                 };

            // Receipts source, grouped and totalled exactly like sales but with no POS exclusion.
            var queryCashReceipts = from v in GetCachedCashReceipts(dbContext, parameters.CriteriaId, parameters.ReportType, parameters.BooksId)
                                    .WithDates(cashParameters.DateFrom, cashParameters.DateTo, cashParameters.DateFromTo, cashParameters.DateToTo)
                                    .WithFinYears(cashParameters.FinYearFrom, cashParameters.FinYearTo)
                                    .WithPeriod(cashParameters.Period)
                                    group v by new { v.Id, v.UncollectedLineId, v.UncollectedLineItemId, v.ReceiptTaxTransactionId, v.IsHyperlinkEnabled } into g
                                    let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                                    let collectedTaxRate = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == (short)TaxCodeType.NonRecoverable && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)).GetValueOrDefault(0)
                                    let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).FirstOrDefault()
                                    let cachedAmount = g.Select(s => s.CachedAmount).FirstOrDefault()
                                    let allocatedAmount = g.Select(s => s.AllocatedAmount).FirstOrDefault()
                                    let lineAmount = g.Select(s => s.LineAmount).FirstOrDefault()
                                    let taxTransactionId = g.Key.ReceiptTaxTransactionId
                                    let totalCollectedRate = collectedTaxRate * (totalCalculatedTax) / 100
                                    let totalCollectedAmount = g.Sum(i => i.TaxTransactionAmount) - totalCollectedRate
                                    let taxCodeType = g.Select(s => s.ReceiptTaxCodeType).FirstOrDefault(t => t == (short)TaxCodeType.NonRecoverable)
                                    select new RptAccountTransactionCash()
                                    {
                                        // Tagged ReceiveMoney. Like sales, results land in Credit
                                        // and CollectedTax, and Debit and ExpensedTax keep their
                                        // defaults.
                                        Id = g.Select(q => q.Id).FirstOrDefault(),
                                        AccountId = -99999,
                                        EventId = g.Select(q => q.EventId).FirstOrDefault(),
                                        IDNumber = g.Select(q => q.IDNumber).FirstOrDefault(),
                                        JournalType = VALNEVIK.Huxley.API.SourceJournalType.ReceiveMoney,
                                        Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.ReceiveMoney),
                                        Date = g.Select(x => x.Date).FirstOrDefault(),
                                        Memo = g.Select(q => q.Memo).FirstOrDefault(),
                                        IsP13 = g.Select(q => q.IsP13).FirstOrDefault(),
                                        Credit = GetDebitCreditValue(cachedAmount.GetValueOrDefault(),
                                                                 cachedTaxAmount.GetValueOrDefault(),
                                                                 allocatedAmount,
                                                                 (decimal?)lineAmount,
                                                                 totalCalculatedTax,
                                                                 taxTransactionId,
                                                                 collectedTaxRate),
                                        CollectedTax = GetPayedTaxValue(cachedAmount.GetValueOrDefault(),
                                                                     cachedTaxAmount.GetValueOrDefault(),
                                                                     allocatedAmount,
                                                                     (decimal?)lineAmount,
                                                                     taxCodeType,
                                                                     totalCalculatedTax,
                                                                     totalCollectedRate,
                                                                     totalCollectedAmount,
                                                                     taxTransactionId,
                                                                     collectedTaxRate)
                                    };

            // CashType is a string compared with == against enum display names, so matching is
            // exact, ordinal and case-sensitive. The All name takes every source.
            if (cashParameters.CashType == CashType.All.GetDisplayName())
            {
                // Each AddRange enumerates its query and runs it at this point. The row objects it
                // creates are the same ones the ForEach below adjusts in place.
                returnValue.AddRange(queryCashPurchases);
                returnValue.AddRange(queryCashSpends);
                returnValue.AddRange(queryCashSales);
                returnValue.AddRange(queryCashReceipts);
            }
            else
            {
                // These four checks are independent rather than else-if. The branch adds whichever
                // source's display name equals the requested string.
                if (cashParameters.CashType == CashType.CashPurchase.GetDisplayName())
                {
                    returnValue.AddRange(queryCashPurchases);
                }
                if (cashParameters.CashType == CashType.CashSpend.GetDisplayName())
                {
                    returnValue.AddRange(queryCashSpends);
                }
                if (cashParameters.CashType == CashType.CashSale.GetDisplayName())
                {
                    returnValue.AddRange(queryCashSales);
                }
                if (cashParameters.CashType == CashType.CashReceipt.GetDisplayName())
                {
                    returnValue.AddRange(queryCashReceipts);
                }
            }
            // Runs on the materialized rows held in returnValue, so the changes persist into the
            // returned page. Each of the four amounts is passed through GetAllocatedAmount with
            // the row's own date and the requested DateFrom and DateTo. This includes the two
            // fields the row's source query left at their defaults.
            returnValue.ForEach(cash =>
            {
                cash.Debit = TaxallocHelper.Helper.GetAllocatedAmount(cash.Debit, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
                cash.CollectedTax = TaxallocHelper.Helper.GetAllocatedAmount(cash.CollectedTax, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
                cash.Credit = TaxallocHelper.Helper.GetAllocatedAmount(cash.Credit, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
                cash.ExpensedTax = TaxallocHelper.Helper.GetAllocatedAmount(cash.ExpensedTax, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
            });
            // Enumerable.OrderBy is stable, so rows that share a date keep the purchase, spend,
            // sale, receipt order in which they were added. The sorted sequence then goes to
            // GetPage, which receives the request parameters and supplies lastPage.
            return returnValue.OrderBy(x => x.Date).GetPage(parameters, out lastPage);
        }
        /// <summary>
        /// Folds the purchase source into one summary row per event, date, memo and P13 flag,
        /// tagged GeneralJournal and stamped with the revision's id and name. Line amounts are
        /// adjusted per row before grouping. Positive amounts are summed as the journal's Debit,
        /// and negative ones, made positive, as its Credit. The result is sorted by date, then
        /// event id, and paged, with lastPage from GetPage.
        /// </summary>
        public List<RptAccountTransactionCash> GetCashPurchaseJournal(ReportSearchCriteria parameters, CashParameterValidation cashParameters, out int lastPage, out DateTime CreatedDate)
        {
            CreatedDate = DateTime.Now;

            // Same filters, grouping and per-group totals as the purchase query in
            // GetCashTransactions, so both methods start from the same line rows.
            var query = from v in GetCachedCashPurchases(dbContext, parameters.CriteriaId, parameters.ReportType, parameters.BooksId)
                                     .WithDates(cashParameters.DateFrom, cashParameters.DateTo, cashParameters.DateFromTo, cashParameters.DateToTo)
                                     .WithFinYears(cashParameters.FinYearFrom, cashParameters.FinYearTo)
                                     .WithPeriod(cashParameters.Period).WithNotInvoiceType((int)InvoiceType.POS)
                        group v by new { v.Id, v.ExpensedLineId, v.ExpensedLineItemId, v.PaymentTaxTransactionId, v.IsHyperlinkEnabled } into g
                        let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                        let totalTaxRate = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == (short)TaxCodeType.NonRecoverable && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)).GetValueOrDefault(0)
                        let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).FirstOrDefault()
                        let cachedAmount = g.Select(s => s.CachedAmount).FirstOrDefault()
                        let paylineAmount = g.Select(s => s.AllocatedAmount).FirstOrDefault()
                        let lineAmount = g.Select(s => s.LineAmount).FirstOrDefault()
                        let taxTransactionId = g.Key.PaymentTaxTransactionId
                        let totalPayedExpensedRate = totalTaxRate * (totalCalculatedTax) / 100
                        let totalPayedExpensedAmount = g.Sum(i => i.TaxTransactionAmount) - totalPayedExpensedRate
                        let taxCodeType = g.Select(s => s.PaymentTaxCodeType).FirstOrDefault(t => t == (short)TaxCodeType.NonRecoverable)
                        select new RptAccountTransactionCash
                        {
                            // Row fields match that query as well. AccountId, the per-line Id and
                            // IDNumber are replaced when the rows are folded below.
                            Id = g.Select(q => q.Id).FirstOrDefault(),
                            AccountId = -99999,
                            EventId = g.Select(q => q.EventId).FirstOrDefault(),
                            IDNumber = g.Select(q => q.IDNumber).FirstOrDefault(),
                            JournalType = VALNEVIK.Huxley.API.SourceJournalType.Invoice,
                            Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.Invoice),
                            Date = g.Select(x => x.Date).FirstOrDefault(),
                            Memo = g.Select(q => q.Memo).FirstOrDefault(),
                            IsP13 = g.Select(q => q.IsP13).FirstOrDefault(),
                            Debit = GetDebitCreditValue(cachedAmount.GetValueOrDefault(),
                                                        cachedTaxAmount.GetValueOrDefault(),
                                                        paylineAmount,
                                                        (decimal?)lineAmount,
                                                        totalCalculatedTax,
                                                        taxTransactionId,
                                                        totalTaxRate),
                            ExpensedTax = GetPayedTaxValue(cachedAmount.GetValueOrDefault(),
                                                         cachedTaxAmount.GetValueOrDefault(),
                                                         paylineAmount,
                                                         (decimal?)lineAmount,
                                                         taxCodeType,
                                                         totalCalculatedTax,
                                                         totalPayedExpensedRate,
                                                         totalPayedExpensedAmount,
                                                         taxTransactionId,
                                                         totalTaxRate)
                        };

            // ToList runs the query once and keeps the resulting objects. The ForEach changes
            // would not survive re-enumerating the query, because each enumeration builds fresh
            // rows.
            var data = query.ToList();
            // Adjusts each row before grouping, so the totals and the sign split below use the
            // adjusted values. A row whose adjusted Debit is exactly zero ends up in neither
            // bucket.
            data.ForEach(cash =>
            {
                cash.Debit = TaxallocHelper.Helper.GetAllocatedAmount(cash.Debit, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
                cash.ExpensedTax = TaxallocHelper.Helper.GetAllocatedAmount(cash.ExpensedTax, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
            });
            // Receives one summary row per group, in first-seen group order until the final sort.
            var purchaseJournals = new List<RptAccountTransactionCash>();
            // The key is the event plus date, memo and P13 flag. Rows of one event with different
            // dates or memos therefore produce separate journals that share the same Id.
            foreach (var cashPurchase in data.GroupBy(i => new { i.EventId, i.Date, i.Memo, i.IsP13 }))
            {
                // Materialized so the two filters below each scan the group's rows without
                // regrouping.
                var cashPurchaseLine = cashPurchase.ToList();
                // Lines with a positive Debit feed the journal's debit total and both tax totals.
                var debit = cashPurchaseLine.Where(i => i.Debit > 0).ToList();
                // Negative Debit lines become the journal's Credit as absolute values. For
                // example, lines of +100, +50 and −30 give Debit 150 and Credit 30.
                var credit = cashPurchaseLine.Where(i => i.Debit < 0).ToList();
                // The summary row moves the event id into Id and sets EventId to 0. It uses
                // RevisionId and RevisionName as its account and number. ExpensedTax and
                // CollectedTax are both set to the same sum, taken from the positive lines only.
                var purchaseJournal = new RptAccountTransactionCash
                {
                    AccountId = cashParameters.RevisionId,
                    Id = cashPurchase.Key.EventId,
                    EventId = default(int),
                    IDNumber = cashParameters.RevisionName,
                    JournalType = VALNEVIK.Huxley.API.SourceJournalType.GeneralJournal,
                    Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.GeneralJournal),
                    Date = cashPurchase.Key.Date,
                    Memo = cashPurchase.Key.Memo,
                    IsP13 = cashPurchase.Key.IsP13,
                    Debit = debit.Sum(i => i.Debit),
                    ExpensedTax = debit.Sum(i => i.ExpensedTax),
                    Credit = credit.Sum(i => Math.Abs(i.Debit)),
                    CollectedTax = debit.Sum(i => i.ExpensedTax)
                };
                purchaseJournals.Add(purchaseJournal);
            }
            // Sorted by date, then by event id so rows with equal dates have a fixed order, and
            // materialized before GetPage.
            return purchaseJournals.OrderBy(x => x.Date).ThenBy(x => x.Id).ToList().GetPage(parameters, out lastPage);
        }
        /// <summary>
        /// Spend counterpart of GetCashPurchaseJournal. It uses the same filters without the POS
        /// exclusion, the same per-row allocation, and the same fold into one GeneralJournal row
        /// per event, date, memo and P13 flag.
        /// </summary>
        public List<RptAccountTransactionCash> GetCashSpendJournal(ReportSearchCriteria parameters, CashParameterValidation cashParameters, out int lastPage, out DateTime CreatedDate)
        {
            CreatedDate = DateTime.Now;
            // Identical to the spend query in GetCashTransactions, so a change to one needs the
            // same change in the other for the two reports to agree.
            var query = from v in GetCachedCashSpends(dbContext, parameters.CriteriaId, parameters.ReportType, parameters.BooksId)
                                  .WithDates(cashParameters.DateFrom, cashParameters.DateTo, cashParameters.DateFromTo, cashParameters.DateToTo)
                                  .WithFinYears(cashParameters.FinYearFrom, cashParameters.FinYearTo)
                                  .WithPeriod(cashParameters.Period)
                        group v by new { v.Id, v.ExpensedLineId, v.ExpensedLineItemId, v.PaymentTaxTransactionId, v.IsHyperlinkEnabled } into g
                        let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                        let totalTaxRate = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == (short)TaxCodeType.NonRecoverable && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)).GetValueOrDefault(0)
                        let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).FirstOrDefault()
                        let cachedAmount = g.Select(s => s.CachedAmount).FirstOrDefault()
                        let paylineAmount = g.Select(s => s.AllocatedAmount).FirstOrDefault()
                        let lineAmount = g.Select(s => s.LineAmount).FirstOrDefault()
                        let taxTransactionId = g.Key.PaymentTaxTransactionId
                        let totalPayedExpensedRate = totalTaxRate * (totalCalculatedTax) / 100
                        let totalPayedExpensedAmount = g.Sum(i => i.TaxTransactionAmount) - totalPayedExpensedRate
                        let taxCodeType = g.Select(s => s.PaymentTaxCodeType).FirstOrDefault(t => t == (short)TaxCodeType.NonRecoverable)
                        select new RptAccountTransactionCash
                        {
                            // Per-line rows carry SpendMoney here, but every folded journal below
                            // becomes GeneralJournal, so the source type does not appear in the
                            // result.
                            Id = g.Select(q => q.Id).FirstOrDefault(),
                            AccountId = -99999,
                            EventId = g.Select(q => q.EventId).FirstOrDefault(),
                            IDNumber = g.Select(q => q.IDNumber).FirstOrDefault(),
                            JournalType = VALNEVIK.Huxley.API.SourceJournalType.SpendMoney,
                            Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.SpendMoney),
                            Date = g.Select(x => x.Date).FirstOrDefault(),
                            Memo = g.Select(q => q.Memo).FirstOrDefault(),
                            IsP13 = g.Select(q => q.IsP13).FirstOrDefault(),
                            Debit = GetDebitCreditValue(cachedAmount.GetValueOrDefault(),
                                                cachedTaxAmount.GetValueOrDefault(),
                                                paylineAmount,
                                                (decimal?)lineAmount,
                                                totalCalculatedTax,
                                                taxTransactionId,
                                                totalTaxRate),
                            ExpensedTax = GetPayedTaxValue(cachedAmount.GetValueOrDefault(),
                                                           cachedTaxAmount.GetValueOrDefault(),
                                                           paylineAmount,
                                                           (decimal?)lineAmount,
                                                           taxCodeType,
                                                           totalCalculatedTax,
                                                           totalPayedExpensedRate,
                                                           totalPayedExpensedAmount,
                                                           taxTransactionId,
                                                           totalTaxRate)
                        };
            // Materialized once so the adjustments below remain on these objects.
            var data = query.ToList();
            var spendJournals = new List<RptAccountTransactionCash>();
            // Only Debit and ExpensedTax are adjusted, the two fields this query fills. Credit and
            // CollectedTax are set later by the fold.
            data.ForEach(cash =>
            {
                cash.Debit = TaxallocHelper.Helper.GetAllocatedAmount(cash.Debit, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
                cash.ExpensedTax = TaxallocHelper.Helper.GetAllocatedAmount(cash.ExpensedTax, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
            });
            // Same event, date, memo and P13 key as the purchase journal.
            foreach (var cashSpend in data.GroupBy(i => new { i.EventId, i.Date, i.Memo, i.IsP13 }))
            {
                var cashSpendLine = cashSpend.ToList();
                // Positive adjusted debits form the journal's debit side and supply both tax
                // totals.
                var debit = cashSpendLine.Where(i => i.Debit > 0).ToList();
                // Negative adjusted debits become Credit as absolute values. Zero debits are
                // dropped from both sides.
                var credit = cashSpendLine.Where(i => i.Debit < 0).ToList();
                // Built the same way as the purchase journal, with ExpensedTax and CollectedTax
                // both summed from the positive lines.
                var spendJournal = new RptAccountTransactionCash
                {
                    AccountId = cashParameters.RevisionId,
                    Id = cashSpend.Key.EventId,
                    EventId = default(int),
                    IDNumber = cashParameters.RevisionName,
                    JournalType = VALNEVIK.Huxley.API.SourceJournalType.GeneralJournal,
                    Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.GeneralJournal),
                    Date = cashSpend.Key.Date,
                    Memo = cashSpend.Key.Memo,
                    IsP13 = cashSpend.Key.IsP13,
                    Debit = debit.Sum(i => i.Debit),
                    ExpensedTax = debit.Sum(i => i.ExpensedTax),
                    Credit = credit.Sum(i => Math.Abs(i.Debit)),
                    CollectedTax = debit.Sum(i => i.ExpensedTax)
                };
                spendJournals.Add(spendJournal);
            }
            // Ordered by date, then event id, before paging.
            return spendJournals.OrderBy(x => x.Date).ThenBy(x => x.Id).ToList().GetPage(parameters, out lastPage);
        }
        /// <summary>
        /// Sale counterpart of the journal fold, working on Credit instead of Debit. Positive
        /// adjusted credits total the journal's Credit, and negative ones, made positive, its
        /// Debit. The POS exclusion, the per-row allocation and the date then event-id ordering
        /// match the purchase journal.
        /// </summary>
        public List<RptAccountTransactionCash> GetCashSaleJournal(ReportSearchCriteria parameters, CashParameterValidation cashParameters, out int lastPage, out DateTime CreatedDate)
        {
            CreatedDate = DateTime.Now;
            // Same filters, including the POS exclusion, and the same grouping and totals as the
            // sales query in GetCashTransactions.
            var query = from v in GetCachedCashSales(dbContext, parameters.CriteriaId, parameters.ReportType, parameters.BooksId)
                                 .WithDates(cashParameters.DateFrom, cashParameters.DateTo, cashParameters.DateFromTo, cashParameters.DateToTo)
                                 .WithNotInvoiceType((int)InvoiceType.POS)
                                 .WithFinYears(cashParameters.FinYearFrom, cashParameters.FinYearTo)
                                 .WithPeriod(cashParameters.Period)
                        group v by new { v.Id, v.UncollectedLineId, v.UncollectedLineItemId, v.ReceiptTaxTransactionId, v.IsHyperlinkEnabled } into g
                        let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                        let collectedTaxRate = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == (short)TaxCodeType.NonRecoverable && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)).GetValueOrDefault(0)
                        let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).FirstOrDefault()
                        let cachedAmount = g.Select(s => s.CachedAmount).FirstOrDefault()
                        let allocatedAmount = g.Select(s => s.AllocatedAmount).FirstOrDefault()
                        let lineAmount = g.Select(s => s.LineAmount).FirstOrDefault()
                        let taxTransactionId = g.Key.ReceiptTaxTransactionId
                        let totalCollectedRate = collectedTaxRate * (totalCalculatedTax) / 100
                        let totalCollectedAmount = g.Sum(i => i.TaxTransactionAmount) - totalCollectedRate
                        let taxCodeType = g.Select(s => s.ReceiptTaxCodeType).FirstOrDefault(t => t == (short)TaxCodeType.NonRecoverable)
                        select new RptAccountTransactionCash
                        {
                            // Credit and CollectedTax are the filled fields, and JournalType is
                            // Invoice on these per-line rows.
                            Id = g.Select(q => q.Id).FirstOrDefault(),
                            AccountId = -99999,
                            EventId = g.Select(q => q.EventId).FirstOrDefault(),
                            IDNumber = g.Select(q => q.IDNumber).FirstOrDefault(),
                            JournalType = VALNEVIK.Huxley.API.SourceJournalType.Invoice,
                            Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.Invoice),
                            Date = g.Select(x => x.Date).FirstOrDefault(),
                            Memo = g.Select(q => q.Memo).FirstOrDefault(),
                            IsP13 = g.Select(q => q.IsP13).FirstOrDefault(),
                            Credit = GetDebitCreditValue(cachedAmount.GetValueOrDefault(),
                                                        cachedTaxAmount.GetValueOrDefault(),
                                                        allocatedAmount,
                                                        (decimal?)lineAmount,
                                                        totalCalculatedTax,
                                                        taxTransactionId,
                                                        collectedTaxRate),
                            CollectedTax = GetPayedTaxValue(cachedAmount.GetValueOrDefault(),
                                                              cachedTaxAmount.GetValueOrDefault(),
                                                              allocatedAmount,
                                                              (decimal?)lineAmount,
                                                              taxCodeType,
                                                              totalCalculatedTax,
                                                              totalCollectedRate,
                                                              totalCollectedAmount,
                                                              taxTransactionId,
                                                              collectedTaxRate)
                        };
            // Materialized once, because re-enumerating the query would rebuild the rows without
            // the adjustments.
            var data = query.ToList();
            var saleJournals = new List<RptAccountTransactionCash>();
            // Adjusts only Credit and CollectedTax, before grouping, so the sign split below sees
            // adjusted values.
            data.ForEach(cash =>
            {
                cash.Credit = TaxallocHelper.Helper.GetAllocatedAmount(cash.Credit, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
                cash.CollectedTax = TaxallocHelper.Helper.GetAllocatedAmount(cash.CollectedTax, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
            });
            // Same event, date, memo and P13 key as the other journal folds.
            foreach (var cashSale in data.GroupBy(i => new { i.EventId, i.Date, i.Memo, i.IsP13 }))
            {
                var cashSaleLine = cashSale.ToList();
                // Holds the lines with a positive Credit. Its sums become the journal's Credit,
                // CollectedTax and ExpensedTax.
                var debit = cashSaleLine.Where(i => i.Credit > 0).ToList();
                // Holds the negative-Credit lines, whose absolute values sum to the journal's
                // Debit. For example, credits of 200, 40 and −25 give Credit 240 and Debit 25.
                // Zero credits are in neither list.
                var credit = cashSaleLine.Where(i => i.Credit < 0).ToList();
                // The event id moves into Id and EventId becomes 0. The revision's id and name
                // become the account and number. ExpensedTax repeats the CollectedTax sum.
                var saleJournal = new RptAccountTransactionCash
                {
                    AccountId = cashParameters.RevisionId,
                    Id = cashSale.Key.EventId,
                    EventId = default(int),
                    IDNumber = cashParameters.RevisionName,
                    JournalType = VALNEVIK.Huxley.API.SourceJournalType.GeneralJournal,
                    Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.GeneralJournal),
                    Date = cashSale.Key.Date,
                    Memo = cashSale.Key.Memo,
                    IsP13 = cashSale.Key.IsP13,
                    Credit = debit.Sum(i => i.Credit),
                    CollectedTax = debit.Sum(i => i.CollectedTax),
                    Debit = credit.Sum(i => Math.Abs(i.Credit)),
                    ExpensedTax = debit.Sum(i => i.CollectedTax)
                };
                saleJournals.Add(saleJournal);
            }
            // Ordered by date, then event id, before paging.
            return saleJournals.OrderBy(x => x.Date).ThenBy(x => x.Id).ToList().GetPage(parameters, out lastPage);
        }
        /// <summary>
        /// Receipt counterpart of GetCashSaleJournal, with no POS exclusion. The same Credit-based
        /// fold produces one GeneralJournal row per event, date, memo and P13 flag.
        /// </summary>
        public List<RptAccountTransactionCash> GetCashReceiptJournal(ReportSearchCriteria parameters, CashParameterValidation cashParameters, out int lastPage, out DateTime CreatedDate)
        {
            CreatedDate = DateTime.Now;
            // Same filters, grouping and totals as the receipt query in GetCashTransactions.
            var query = from v in GetCachedCashReceipts(dbContext, parameters.CriteriaId, parameters.ReportType, parameters.BooksId)
                                    .WithDates(cashParameters.DateFrom, cashParameters.DateTo, cashParameters.DateFromTo, cashParameters.DateToTo)
                                    .WithFinYears(cashParameters.FinYearFrom, cashParameters.FinYearTo)
                                    .WithPeriod(cashParameters.Period)
                        group v by new { v.Id, v.UncollectedLineId, v.UncollectedLineItemId, v.ReceiptTaxTransactionId, v.IsHyperlinkEnabled } into g
                        let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                        let collectedTaxRate = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == (short)TaxCodeType.NonRecoverable && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)).GetValueOrDefault(0)
                        let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).FirstOrDefault()
                        let cachedAmount = g.Select(s => s.CachedAmount).FirstOrDefault()
                        let allocatedAmount = g.Select(s => s.AllocatedAmount).FirstOrDefault()
                        let lineAmount = g.Select(s => s.LineAmount).FirstOrDefault()
                        let taxTransactionId = g.Key.ReceiptTaxTransactionId
                        let totalCollectedRate = collectedTaxRate * (totalCalculatedTax) / 100
                        let totalCollectedAmount = g.Sum(i => i.TaxTransactionAmount) - totalCollectedRate
                        let taxCodeType = g.Select(s => s.ReceiptTaxCodeType).FirstOrDefault(t => t == (short)TaxCodeType.NonRecoverable)
                        select new RptAccountTransactionCash
                        {
                            // Per-line rows carry ReceiveMoney and fill Credit and CollectedTax.
                            Id = g.Select(q => q.Id).FirstOrDefault(),
                            AccountId = -99999,
                            EventId = g.Select(q => q.EventId).FirstOrDefault(),
                            IDNumber = g.Select(q => q.IDNumber).FirstOrDefault(),
                            JournalType = VALNEVIK.Huxley.API.SourceJournalType.ReceiveMoney,
                            Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.ReceiveMoney),
                            Date = g.Select(x => x.Date).FirstOrDefault(),
                            Memo = g.Select(q => q.Memo).FirstOrDefault(),
                            IsP13 = g.Select(q => q.IsP13).FirstOrDefault(),
                            Credit = GetDebitCreditValue(cachedAmount.GetValueOrDefault(),
                                                 cachedTaxAmount.GetValueOrDefault(),
                                                 allocatedAmount,
                                                 (decimal?)lineAmount,
                                                 totalCalculatedTax,
                                                 taxTransactionId,
                                                 collectedTaxRate),
                            CollectedTax = GetPayedTaxValue(cachedAmount.GetValueOrDefault(),
                                                           cachedTaxAmount.GetValueOrDefault(),
                                                           allocatedAmount,
                                                           (decimal?)lineAmount,
                                                           taxCodeType,
                                                           totalCalculatedTax,
                                                           totalCollectedRate,
                                                           totalCollectedAmount,
                                                           taxTransactionId,
                                                           collectedTaxRate)
                        };
            // Materialized once so the adjustments below are kept on these objects.
            var data = query.ToList();
            var receiptJournals = new List<RptAccountTransactionCash>();
            // Adjusts Credit and CollectedTax per row before the fold.
            data.ForEach(cash =>
            {
                cash.Credit = TaxallocHelper.Helper.GetAllocatedAmount(cash.Credit, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
                cash.CollectedTax = TaxallocHelper.Helper.GetAllocatedAmount(cash.CollectedTax, cash.Date, cashParameters.DateFrom, cashParameters.DateTo);
            });
            // Same event, date, memo and P13 key as the sale journal.
            foreach (var cashReceipt in data.GroupBy(i => new { i.EventId, i.Date, i.Memo, i.IsP13 }))
            {
                var cashReceiptLine = cashReceipt.ToList();
                // Positive adjusted credits supply the journal's Credit and both tax totals.
                var debit = cashReceiptLine.Where(i => i.Credit > 0).ToList();
                // Negative adjusted credits, as absolute values, sum to the journal's Debit.
                var credit = cashReceiptLine.Where(i => i.Credit < 0).ToList();
                // Built as in the sale journal, with ExpensedTax and CollectedTax both taken from
                // the positive lines' CollectedTax.
                var receiptJournal = new RptAccountTransactionCash
                {
                    AccountId = cashParameters.RevisionId,
                    Id = cashReceipt.Key.EventId,
                    EventId = default(int),
                    IDNumber = cashParameters.RevisionName,
                    JournalType = VALNEVIK.Huxley.API.SourceJournalType.GeneralJournal,
                    Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.GeneralJournal),
                    Date = cashReceipt.Key.Date,
                    Memo = cashReceipt.Key.Memo,
                    IsP13 = cashReceipt.Key.IsP13,
                    Credit = debit.Sum(i => i.Credit),
                    CollectedTax = debit.Sum(i => i.CollectedTax),
                    Debit = credit.Sum(i => Math.Abs(i.Credit)),
                    ExpensedTax = debit.Sum(i => i.CollectedTax)
                };
                receiptJournals.Add(receiptJournal);
            }
            // Ordered by date, then event id, before paging.
            return receiptJournals.OrderBy(x => x.Date).ThenBy(x => x.Id).ToList().GetPage(parameters, out lastPage);
        }

        /// <summary>
        /// Turns a list of cash rows into a general ledger. The rows become journals and account
        /// transactions, which are handed to a builder together with a period query, an account
        /// query, a ledger-name query and localized column headings. A director built from the
        /// request's display options then constructs the final list. Unlike the methods above, it
        /// neither queries the cash sources nor pages its result.
        /// </summary>
        public List<RptAccountTransactionCash> BuildGeneralLedgerCash(ReportSearchCriteria parameters, CashParameterValidation cashParameters, List<RptAccountTransactionCash> transactions)
        {
            // The period query covers the requested dates, or the financial years' bounds when a
            // date is missing.
            IsPeriodCompletedQuery isPeriodQuery = new IsPeriodCompletedQuery(dbContext.RetrieveCredentials());
            // A null DateFrom falls back to the start of FinYearFrom. If FinYearFrom is also null,
            // the start of its type's default value is used.
            isPeriodQuery.DateFrom = cashParameters.DateFrom == null ? cashParameters.FinYearFrom.GetValueOrDefault().StartDate() : cashParameters.DateFrom.GetValueOrDefault();
            // Same fallback at the other end, using the end of FinYearTo.
            isPeriodQuery.DateTo = cashParameters.DateTo == null ? cashParameters.FinYearTo.GetValueOrDefault().EndDate() : cashParameters.DateTo.GetValueOrDefault();

            // Built with the same credentials as the period query.
            IGLAccountQuery accountQuery = new GLAccountQueryV2(dbContext.RetrieveCredentials());

            // Grouping options go onto the account query only when GroupingOption is nonzero.
            // Otherwise the query keeps its own defaults, and GroupingSectionOption is not applied
            // either.
            if (parameters.GroupingOption != default(short))
            {
                accountQuery.AccountGroupingOption = parameters.GroupingOption;
                accountQuery.AccountGroupingSectionOption = parameters.GroupingSectionOption;
            }

            // One Journal per distinct Id, date, memo and P13 flag, with Source holding that Id
            // and every entry typed GeneralJournal. For rows produced by the journal methods, Id
            // is the event id, so each folded row has its own entry unless two share all four key
            // values.
            List<Journal> journalQuery = transactions.GroupBy(i => new { i.Id, i.Date, i.Memo, i.IsP13 }).Select(s => new Journal
            {
                Source = s.Key.Id,
                SourceJournalType = (int)SourceJournalType.GeneralJournal,
                Memo = s.Key.Memo,
                Date = s.Key.Date.ToString("dd/MM/yyyy"),
                P13Flag = s.Key.IsP13
            }).ToList();

            // One AccountTransaction per input row, all posted to RevisionId whatever AccountId
            // the row held. Source and Date are built the same way as the journal's, so each
            // transaction carries a Source that some journal entry also has. In the dd/MM/yyyy
            // pattern, '/' becomes the current culture's date separator, so both date strings
            // change together with the culture.
            List<AccountTransaction> trxQuery = transactions.Select(s => new AccountTransaction
            {
                IDNumber = s.IDNumber,
                WorkflowType = s.WorkflowType,
                AccountId = cashParameters.RevisionId,
                Debit = s.Debit,
                Credit = s.Credit,
                ExpensedTax = s.ExpensedTax,
                CollectedTax = s.CollectedTax,
                LineNumber = s.LineNumber,
                Source = s.Id,
                Date = s.Date.ToString("dd/MM/yyyy")
            }).ToList();

            IGLLedgerNameQuery ledgerNameQuery = new GLLedgerNameQueryV2(dbContext.RetrieveCredentials());
            // The builder and the column headings are both chosen by the reporting currency.
            IGeneralLedgerBuilder glReportBuilder = GetGLReportBuilder(cashParameters.ReportingCurrency);
            resources.glReportsColumnHeading localisedGLColumnHeadingResource = GetGLReportsColumnHeading(cashParameters.ReportingCurrency);

            // All queries and headings are set on the builder before it is handed to the director
            // below.
            glReportBuilder.SetPeriodQuery(isPeriodQuery);
            glReportBuilder.SetAccountQuery(accountQuery);
            glReportBuilder.SetLedgerNameQuery(ledgerNameQuery);
            // Passes null for this journal query. Only the journal list built above is supplied.
            glReportBuilder.SetCalippsoJournalQuery(null);
            glReportBuilder.SetJournalQuery(journalQuery);
            glReportBuilder.SetAccountTransactionQuery(trxQuery);
            glReportBuilder.SetColumnHeadingResource(localisedGLColumnHeadingResource);

            // Currency awareness is switched off, and ShowTranslatedTransactions below is also
            // false.
            glReportBuilder.SetCurrencyAware(false);

            // GroupAccountsByType and SortAccountBySectionCode turn on only for options above 1,
            // while the account query above takes the options from 1 upward. So option 1 sets the
            // query's grouping but not GroupAccountsByType. DateFrom and DateTo repeat the
            // financial-year fallbacks used for the period query. CreatedDate is a fresh local
            // time, separate from the value the other methods return.
            IGeneralLedgerDirector director = _generalLedgerDirectorFactory.CreateGeneralLedgerDirector(new GeneralLedgerDirectorParameters
            {
                GeneralLedgerBuilder = glReportBuilder,

                ExcludeAccountsWithZeroAmounts = parameters.ExcludeZeroTransactions,

                ShowBlankAccounts = parameters.ShowBlankAccounts,
                GroupAccountsByType = parameters.GroupingOption > 1,
                SortAccountBySectionCode = parameters.GroupingSectionOption > 1,

                ShowJournalMemo = parameters.ShowJournalMemo,
                ShowTranslatedTransactions = false,
                HideGSTColumns = parameters.HideGSTColumns,
                ShowReportMaximised = parameters.ShowReportMaximised,

                CreatedDate = DateTime.Now,
                DateFrom = cashParameters.DateFrom ?? cashParameters.FinYearFrom.GetValueOrDefault().StartDate(),
                DateTo = cashParameters.DateTo ?? cashParameters.FinYearTo.GetValueOrDefault().EndDate()
            });

            // The list Construct produces is returned as is, without sorting or paging here.
            return director.Construct();
        }
    }
}
