/*
 * Builds cash-basis SBE report rows on the presentation side from data that ISBEReportsService
 * calls return through out parameters, reaching the service through the base proxy's Proxy member.
 * For each account transaction, helper methods of the class work out the cash debit entries,
 * credit entries, debit/credit amount, expensed tax and exempt amount. Those values are copied
 * into one RptAccountTransactionCash per transaction. Profit-and-loss rows are passed through
 * without any per-row work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Accounts;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entry;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer;
using VALNEVIK.Huxley.BusinessLayer.Accounts;
using VALNEVIK.Huxley.BusinessLayer.CompanyDiscovery;
using VALNEVIK.Huxley.BusinessLayer.Core;
using VALNEVIK.Huxley.BusinessLayer.Entry;
using VALNEVIK.Huxley.BusinessLayer.Framework;
using VALNEVIK.Huxley.BusinessLayer.Framework.Bindings;
using VALNEVIK.Huxley.BusinessLayer.Framework.Creatables;
using VALNEVIK.Huxley.BusinessLayer.Framework.Exceptions;
using VALNEVIK.Huxley.BusinessLayer.Framework.Reports;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.PresentationDomain.Jobs;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.SBE;
using VALNEVIK.Huxley.Services.API.CompanyDiscovery;
using VALNEVIK.Huxley.Services.API.Jobs;
using VALNEVIK.Huxley.Services.API.Reporting;
using VALNEVIK.Huxley.Services.API.Jobs.Steps;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Bindings;
using VALNEVIK.Huxley.Utilities.Collections;
using VALNEVIK.Huxley.Utilities.Reports;
using System.Data;
using VALNEVIK.Huxley.BusinessLayer.Reporting;
using VALNEVIK.Huxley.Services.API.Reporting.Endpoints;
using VALNEVIK.Huxley.Services.Reporting;
using VALNEVIK.Huxley.BusinessLayer.Core.Administration;
using VALNEVIK.Huxley.Services.API.Core.Administration.Uut;
using VALNEVIK.Huxley.Services.API.Reporting.Endpoints.AMSE;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.ARLive.CommonLedger.Utility;
using VALNEVIK.Huxley.Utilities.CntPntAndInvCsrv.Entities;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository : PresentationBaseProxy<IReportableLog>
    {
        /// <summary>
        /// Turns each account transaction in the date range into one RptAccountTransactionCash,
        /// keeping the order the service lists them in; a service result with no transactions gives
        /// an empty list.
        /// </summary>
        public IEnumerable<RptAccountTransactionCash> GetAccountTransactionCash(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            var result = new List<RptAccountTransactionCash>();

            // Stays null unless the service call assigns the out parameter, and the loop below
            // reads it as already set.
            IPagedList<IAccountTransaction> accounts = null;
            // The lambda captures the local, so the out value written inside the service call
            // lands in accounts.
            Proxy.TryCallService<ISBEReportsService>(r => r.GetAccountTransactionCash(fromDate, toDate, option, out accounts));

            foreach (var t in accounts)
            {
                // .Result blocks this thread until GetCashValueAsync finishes, and
                // GetDebitCashValue then turns that cash value into debit entries; DebitValue
                // later takes the first entry whose Id is above zero, and First throws
                // InvalidOperationException when there is none.
                var debitCash = GetDebitCashValue(t, GetCashValueAsync(t).Result);
                // These credit entries feed CreditValue: fields read with FirstOrDefault fall back
                // to their type's default when there are no entries, but DebitCredit and
                // ExpensedTax read credit.First(), which throws on an empty sequence.
                var credit = GetCreditValue(t);
                
                // AccountCode and TaxCode become an empty string when the account or tax code is
                // null, and missing cached amounts count as zero through GetValueOrDefault.
                // CreditValue is always stamped as a cash-expense journal, with Source derived
                // from that same journal type.
                result.Add(new RptAccountTransactionCash
                {
                    AccountCode = t.Account != null ? t.Account.Number : string.Empty,
                    Amount = GetDebitCreditValue(t.CachedAmount.GetValueOrDefault(), t.CachedTaxAmount.GetValueOrDefault(), t.AccountTransactionTax.PaylineAmount,
                        t.LineAmount, t.AccountTransactionTax.UncommittedTax.TaxCode.TotalCalculatedTax, t.TaxTransactionId, t.AccountTransactionTax.UncommittedTax.TaxCode.TotalTaxRate),
                    TaxCode = t.TaxCode != null ? t.TaxCode.Code : string.Empty,
                    IsWoffTransaction = IsWoffTransactionForAccount(t),
                    ExpensedTax = GetPayedTaxValue(t.CachedAmount.GetValueOrDefault(), t.CachedTaxAmount.GetValueOrDefault(),
                        t.AccountTransactionTax.PaylineAmount, t.LineAmount,
                        t.TaxCodeType, t.AccountTransactionTax.UncommittedTax.TaxCode.TotalCalculatedTax,
                        t.PayableTransactionTax.TotalPayedExpensedRate, t.PayableTransaction.TotalPayedExpensedAmount,
                        t.TaxTransactionId, t.AccountTransactionTax.UncommittedTax.TaxCode.TotalTaxRate),
                    ExpensedTaxRate = t.PayableTransactionTax.TotalPayedExpensedRate,
                    TaxTransactionId = t.TaxTransactionId,
                    JournalId = t.JournalId,
                    TotalAmount = t.CachedTotalAmount,
                    ExemptTaxRate = t.AccountTransactionTax.UncommittedTax.TaxCode.ExemptTaxRate,
                    ExemptAmount = GetExemptAmountValue(t.LineAmount, t.AccountTransactionTax.UncommittedTax.TaxCode.ExemptTaxRate),
                    TaxAdjustmentRate = t.AccountTransactionTax.UncommittedTax.TaxCode.TaxAdjustmentRate,
                    TaxTreatment = t.AccountTransactionTax.UncommittedTax.TaxCode.TaxTreatment,
                    CreditValue = new RptCreditValue
                    {
                        Id = credit.Select(i => i.Id).FirstOrDefault(),
                        AccountId = -99999,
                        EventId = credit.Select(i => i.EventId).FirstOrDefault(),
                        IDNumber = credit.Select(i => i.IDNumber).FirstOrDefault(),
                        JournalType = SourceJournalType.CashExpense,
                        Source = ReportHelper.ConvertJournalTypeToSrc(SourceJournalType.CashExpense),
                        Date = credit.Select(i => i.Date).FirstOrDefault(),
                        Memo = credit.Select(i => i.Memo).FirstOrDefault(),
                        IsP13 = credit.Select(i => i.IsP13).FirstOrDefault(),
                        DebitCredit = GetDebitCreditValue(credit.First().CachedAmount.GetValueOrDefault(), credit.First().CachedTaxAmount.GetValueOrDefault(), credit.First().PaylineAmount,
                        credit.First().LineAmount, credit.First().CachedTaxCode.CachedTaxCode.TotalCalculatedTax, credit.First().TaxTransactionId, credit.First().CachedTaxCode.CachedTaxCode.TotalTaxRate),
                        ExpensedTax = GetPayedTaxValue(credit.First().CachedAmount.GetValueOrDefault(), credit.First().CachedTaxAmount.GetValueOrDefault(),
                        credit.First().PaylineAmount, credit.First().LineAmount,
                        credit.First().CachedTaxCode.CachedTaxCode.TaxType, credit.First().CachedTaxCode.CachedTaxCode.TotalCalculatedTax,
                        credit.First().CachedPayableTransaction.TotalPayedExpensedRate, credit.First().CachedPayableTransaction.TotalPayedExpensedAmount,
                        credit.First().TaxTransactionId, credit.First().CachedTaxCode.CachedTaxCode.TotalTaxRate)
                    },
                    DebitValue = debitCash.First(i => i.Id > 0)
                });
            }
            return result;
        }
        
        /// <summary>
        /// Unlike the transaction report, this hands back the service's list as it is, with no
        /// per-row work.
        /// </summary>
        public IEnumerable<RptProfitAndLossAccrual> GetProfitAndLossCash(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            IList<RptProfitAndLossAccrual> profitAndLosses = null;
            // The out list is captured by the lambda in the same way as in
            // GetAccountTransactionCash.
            Proxy.TryCallService<ISBEReportsService>(r => r.GetProfitAndLossCash(fromDate, toDate, option, out profitAndLosses));

            // Returns null if the service call never assigned the out list.
            return profitAndLosses;
        }
    }
}
