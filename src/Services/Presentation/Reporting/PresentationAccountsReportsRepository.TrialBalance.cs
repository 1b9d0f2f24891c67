/*
 * Builds the trial-balance report rows for every postable account as at the end of a month. It
 * sums each account's register activity and adjustments, picking the regular and period-13 parts
 * by the Period13Options value, and left-joins the sums onto all non-header, posting-enabled
 * accounts. It then adds year-to-date figures from ReportAccountBalanceHelper. Each signed balance
 * is split into a debit or a credit column according to the account type's normal side.
 */
using VALNEVIK.ARLive.CommonLedger.Utility;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Utilities;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        #region Public Methods

        /// <summary>
        /// The result is fully materialised before the data context is disposed, so callers can
        /// enumerate it freely.
        /// </summary>
        public IEnumerable<IRptTrialBalance> GetTrialBalance(DateTime asAt, Period13Options option)
        {
            var helper = new ReportAccountBalanceHelper(_companyFile);

            // Any date in a month is moved to the end of that month's last day, e.g. 15 March
            // becomes the end of 31 March. The register predicate and the year-to-date lookup both
            // use this cut-off.
            var toDate = DateUtility.GetEndOfDay(DateUtility.GetLastDayOfThisMonth(asAt));

            using (var db = CreateEFDataContext())
            {
                // Deconstructs the helper's tuple into a filter for register rows and a
                // per-account delegate. The delegate decides whether the account's
                // ConversionOpeningBalance is added to its balance.
                var (includeConversionOpeningBalance, predicateRegister) = helper.GetTrialBalanceCreditPredicate(toDate);
                // The option chooses which columns count. AllPeriods takes only Activity +
                // Adjustment, This13Year takes only the period-13 pair, and any other value takes
                // both. With Activity 100, Adjustment -10, Activity13Period 5 and
                // Adjustment13Period 0, the amounts are 90, 5 and 95. Sums are nullable so the
                // join below can supply a default.
                var resultBalance = db.GetTable<PAccountRegister>()
                                      .Where(_ => !_.Account.IsHeader && !_.Account.PostingDisabled)
                                      .Where(predicateRegister)
                                      .Select(_ => new
                                      {
                                          _.AccountId,
                                          Amount = (option != Period13Options.This13Year ? _.Activity + _.Adjustment : 0)
                                                   + (option != Period13Options.AllPeriods ? _.Activity13Period + _.Adjustment13Period : 0)
                                      })
                                      .GroupBy(_ => _.AccountId, (id, g) => new
                                      {
                                          AccountId = (int?)id,
                                          Amount = g.Sum(_ => (decimal?)_.Amount)
                                      });

                // A group join with DefaultIfEmpty keeps every postable account, even one with no
                // register rows, whose missing sum becomes 0. With an opening balance of 500 and a
                // sum of 90, Balance is 590 when the delegate returns true and 90 otherwise.
                // ToList runs the query, so later steps work in memory.
                var tmpResultBalances = db.GetTable<PAccount>()
                                          .Where(account => !account.IsHeader && !account.PostingDisabled)
                                          .GroupJoin(resultBalance, account => account.RecordID, tmpBalance => tmpBalance.AccountId,
                                                     (account, tmpBalances) => new { account, tmpBalances })
                                          .SelectMany(h => h.tmpBalances.DefaultIfEmpty(),
                                                     (a, balance) =>
                                                     new
                                                     {
                                                         a.account.RecordID,
                                                         a.account.AcctType,
                                                         a.account.Identifier,
                                                         a.account.AccountName,
                                                         a.account.ConversionOpeningBalance,
                                                         IsForeignCurrency = a.account.ForeignCurrencyId != null,
                                                         Balance = includeConversionOpeningBalance(a.account) ? (a.account.ConversionOpeningBalance + (balance.Amount ?? 0)) : (balance.Amount ?? 0)

                                                     }).ToList();

                // Year-to-date amounts per account for the same cut-off and option, matched below
                // by Id.
                var ytdBalances = helper.GetAccountAsOfBalances(toDate, option);

                // An in-memory left join of the account rows onto the year-to-date amounts, which
                // also casts the stored AcctType to AccountType.
                var resultBalances = (from account in tmpResultBalances
                                      join tmpYtdBalance in ytdBalances on account.RecordID equals tmpYtdBalance.Id into tmpYtdBalances
                                      from ytd in tmpYtdBalances.DefaultIfEmpty()
                                      select new
                                      {
                                          // OpeningBalance always carries the raw
                                          // ConversionOpeningBalance, even for accounts whose
                                          // Balance left it out.
                                          Id = account.RecordID,
                                          AccountType = (AccountType)account.AcctType,
                                          account.AccountName,
                                          account.Identifier,
                                          account.IsForeignCurrency,
                                          OpeningBalance = account.ConversionOpeningBalance,
                                          Balance = account.Balance,
                                          YtdBalance = ytd.Amount
                                      }).ToList();

                var convertDate = AccountingProperties.ConvertDate.AddMonths(-1).Date;

                // Each step wraps the previous anonymous object, which is why the fields are
                // reached through a.a.a. An account whose normal side is credit counts a zero or
                // positive figure as a credit. Any other account counts only a negative figure as
                // a credit. A credit account at 150 gives Credit 150 and Debit null, and a debit
                // account at -40 gives Credit 40. Zero lands in the account's normal column. The
                // year-to-date columns follow the same rule, using the static IsCredit on the
                // account type.
                return resultBalances
                        .Select(balance => new
                                        {
                                            result = balance,
                                            resultBalance = helper.ConvertBalance(balance.AccountType,
                                                                                      balance.Balance)
                                        })
                        .Select(a => new
                                        {
                                            a,
                                            isCredit = a.resultBalance.IsCredit
                                                ? (decimal)a.resultBalance.TrialBalance >= 0
                                                : (decimal)a.resultBalance.TrialBalance < 0
                                        })
                        .Select(a => new
                                        {
                                            a,
                                            isCreditYtd = ReportAccountBalanceHelper.IsCredit(a.a.result.AccountType)
                                                ? a.a.result.YtdBalance >= 0
                                                : a.a.result.YtdBalance < 0
                                        })
                        .Select(a => new RptTrialBalance
                                        {
                                            Id = a.a.a.result.Id,
                                            AccountType = a.a.a.result.AccountType,
                                            AccountName = a.a.a.result.AccountName,
                                            Identifier = a.a.a.result.Identifier,
                                            OpeningBalance = a.a.a.result.OpeningBalance,
                                            IsCredit = a.a.isCredit,
                                            Credit = a.a.isCredit ? new decimal?(Math.Abs(a.a.a.resultBalance.TrialBalance)) : null,
                                            Debit = !a.a.isCredit ? new decimal?(Math.Abs(a.a.a.resultBalance.TrialBalance)) : null,
                                            IsCreditYTD = a.isCreditYtd,
                                            YTDCredit = a.isCreditYtd ? new decimal?(Math.Abs(a.a.a.result.YtdBalance)) : null,
                                            YTDDebit = !a.isCreditYtd ? new decimal?(Math.Abs(a.a.a.result.YtdBalance)) : null
                                        })
                        .ToList();

            }
        }
        #endregion
    }
}
