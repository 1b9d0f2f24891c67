/*
 * Builds the balance sheet budget analysis report for the month that contains a given date. The
 * date is moved to its month end and checked against the current fiscal year. All accounts are
 * then left-joined in memory to their summed budgets, their balances at that date and their
 * balances at the end of the previous fiscal year. Each account becomes a report row whose
 * Budgeted figure adds those parts together. Header rows are then rolled up from their children,
 * deepest level first, and only balance sheet accounts are returned.
 */
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        /// <summary>
        /// Returns one row per balance sheet account, headers included; their Balance and Budgeted
        /// figures hold the sums of their children. Throws ArgumentOutOfRangeException when the
        /// month end falls outside the current or next fiscal year.
        /// </summary>
        public IEnumerable<IRptBalanceSheetBudgetAnalysis> GetBalanceSheetBudgetAnalysisList(DateTime asAt, Period13Options period13Option)
        {
            // Every later step uses the month-end date: the budget cut-off, the fiscal period
            // lookup and the as-of balances.
            asAt = asAt.GetMonthEnd(true);
            var helper = new ReportAccountBalanceHelper(_companyFile);
            int fiscalYear;
            int fiscalPeriod;
            // Only the fiscal year is used afterwards; it decides whether the range check below
            // throws.
            helper.GetFiscalPeriod(asAt, false, out fiscalYear, out fiscalPeriod);

            // Yearly budget currently support only current fiscal year or the next fiscal year.
            if (fiscalYear < AccountingProperties.CurrentFiscalYear || fiscalYear > AccountingProperties.CurrentFiscalYear + 1)
                throw new ArgumentOutOfRangeException(nameof(asAt), $"{System.Reflection.MethodBase.GetCurrentMethod().Name} can only calculate for This/Next fiscal year.");

            // The context is disposed at the end of the block, so every query that uses it is run
            // with ToList before returning.
            using (IEFPresentationContext currentContext = CreateEFDataContext())
            {
                // Loads the whole chart of accounts with its balance, tax code and bank details,
                // so the joins and lookups below run in memory.
                var accountList = currentContext.GetTable<PAccount>()
                                                     .Include(_ => _.AccountBalance)
                                                     .Include(_ => _.TaxCode)
                                                     .Include(_ => _.AccountBankDetail)
                                                     .ThenInclude(_ => _.BankingDetails).ToList();

                // Year * 100 + Month turns a budget period into one number that sorts by date, so
                // June 2024 is 202406 and comes after 202405. There is no lower bound, so every
                // budget month up to and including the as-at month is counted.
                var budgets = currentContext.GetTable<PAccountBudget>().Where(_ => _.Year * 100 + _.Month <= (asAt.Year * 100 + asAt.Month));

                // Grouping gives at most one summed budget per account, so the budget join below
                // never repeats an account row.
                var budgetList = (budgets.GroupBy(_ => _.AccountId, (id, budget) => new { AccountId = id, Amount = budget.Sum(_ => _.Amount) }).ToList());
                var asOfBalances = helper.GetAccountAsOfBalances(asAt, period13Option);
                // Get beginning of the current fiscal year and then reduce 1 second to get last day of last fiscal year
                var lastYearEnd = helper.FirstDayOfCurrentFiscalYear.Date.AddSeconds(-1);
                // Uses the instant one second before the first day of the current fiscal year.
                // These balances include period 13, so they give the previous year's closing
                // position, which is carried into Budgeted.
                IReadOnlyList<AccountBalanceTotalSummary> lastYearBalances = helper.GetAccountAsOfBalances(lastYearEnd, Period13Options.This12And13Year);

                // Each GroupJoin followed by SelectMany over DefaultIfEmpty is a left join. An
                // account with no budget or no balance still produces a row, and the missing part
                // is null.
                var reportResult = accountList.GroupJoin(budgetList,
                                                account => account.RecordID,
                                                budgetTmp => budgetTmp.AccountId,
                                                (account, budgetsTmp) => new
                                                {
                                                    account = account,
                                                    budgetsTmp = budgetsTmp,
                                                })
                        .SelectMany(a => a.budgetsTmp.DefaultIfEmpty(),
                                (a, budget) => new
                                {
                                    a.account,
                                    a.budgetsTmp,
                                    budget,
                                })
                        .GroupJoin(asOfBalances,
                            a => a.account.RecordID,
                            balanceTmp => balanceTmp.Id,
                            (a, asOfBalancesTmp) => new
                            {
                                a.account,
                                a.budgetsTmp,
                                a.budget,
                                asOfBalancesTmp,
                            })
                        .SelectMany(a => a.asOfBalancesTmp.DefaultIfEmpty(),
                                (a, balance) => new
                                {
                                    a.account,
                                    a.budgetsTmp,
                                    a.budget,
                                    a.asOfBalancesTmp,
                                    balance
                                })
                        .GroupJoin(lastYearBalances,
                            a => a.account.RecordID,
                            prevBalanceTmp => prevBalanceTmp.Id,
                            (a, lastYearBalancesTmp) => new
                            {
                                a.account,
                                a.budgetsTmp,
                                a.budget,
                                a.asOfBalancesTmp,
                                a.balance,
                                lastYearBalancesTmp
                            }).SelectMany(
                                a => a.lastYearBalancesTmp.DefaultIfEmpty(),
                                (a, prevBalance) => new
                                {
                                    a.account,
                                    a.budgetsTmp,
                                    a.budget,
                                    a.asOfBalancesTmp,
                                    a.balance,
                                    a.lastYearBalancesTmp,
                                    prevBalance
                                })
                        .Select(a => new
                        {
                            a.account,
                            a.budget,
                            a.asOfBalancesTmp,
                            a.balance,
                            a.prevBalance,
                            a.lastYearBalancesTmp,
                            bankDetail = a.account.AccountBankDetail.FirstOrDefault()
                        }).Select(a =>
                {
                    // Balance for the current-year earnings account is worked out by the helper
                    // over all periods, unless AllPeriods was already asked for. Other accounts
                    // take the as-of amount, or zero when none matched. Budgeted is the summed
                    // budget, plus last year's closing balance for every account except
                    // current-year earnings. A retained earnings account also gets the signed
                    // total of last year's profit and loss balances. For example, a credit-type
                    // income of 1000 and a debit-type expense of 400 add 1000 - 400 = 600.
                    var result = new RptBalanceSheetBudgetAnalysis
                    {
                        Id = a.account.RecordID,
                        Identifier = a.account.Identifier,
                        AccountName = a.account.AccountName,
                        AccountDescription = a.account.AccountDescription,
                        SubType = (SubAccountType)a.account.SubAcctType,
                        AccountType = (AccountType)a.account.AcctType,
                        IsPostable = !a.account.IsHeader && !a.account.PostingDisabled,
                        IsHeader = a.account.IsHeader,
                        CurrentBalance = a.account.AccountBalance.CurrentBalance,
                        Level = (int)a.account.ChartLevel,
                        IsVisible = a.account.IsVisible,
                        ClassificationForStatementOfCashFlow = (CashFlowClassification)a.account.ClassificationForStatementOfCashFlow,
                        AccountantLinkCode = a.account.AccountantLinkCode,
                        ParentId = a.account.ParentPtr,
                        IsCurrentYearEarning =  helper.IsCurrentEarningAccount(a.account.RecordID),
                        ShowReportSubTotal = a.account.ReportSubtotal,
                        TaxCodeId =  a.account.TaxCode?.RecordID,
                        TaxCode = a.account.TaxCode?.Code,
                        TaxDescription = a.account.TaxCode?.Description,
                        BankNumber = a.bankDetail?.BankingDetails?.BankNumber,
                        BankAccountNumber = a.bankDetail?.BankingDetails?.AccountNumber,
                        BankAccountName = a.bankDetail?.BankingDetails?.AccountName,
                        CompanyTradingName = a.bankDetail?.CompanyTradingName,
                        BankCode = a.bankDetail?.BankCode,
                        DirectEntryUserId = a.bankDetail?.DirectEntryUserId,
                        Balance = helper.IsCurrentEarningAccount(a.account.RecordID) && period13Option != Period13Options.AllPeriods ? 
                                                       helper.GetCurrentYearEarningsAsOfBalance(asAt, Period13Options.AllPeriods, false) : 
                                                       a.balance?.Amount ?? decimal.Zero,
                        Budgeted = (a.budget?.Amount ?? decimal.Zero) + 
                                            ((helper.IsCurrentEarningAccount(a.account.RecordID) || a.prevBalance == null ) ? 
                                            decimal.Zero : 
                                            a.prevBalance.Amount) +
                                            (helper.IsRetainedEarningAccount(a.account.RecordID) ? 
                                            lastYearBalances.Where(b => b.BalanceType == AccountBalanceType.ProfitNLoss).Sum(d => d.Amount * (ReportAccountBalanceHelper.IsCredit(d.AccountType) ? 1 : -1)):
                                            decimal.Zero),
                    };
                    // Header rows get their totals in the loop below, after this projection has
                    // run.
                    return result;
                }).ToList();

                // Working from the highest Level down means a child header is totalled before its
                // parent reads it. Totals therefore climb the tree even though each header only
                // sums its direct children.
                foreach(var header in reportResult.Where(a => a.IsHeader).OrderByDescending(a => a.Level))
                {
                    // A header with no children gets zero for both totals, because the sum of an
                    // empty list is zero.
                    var childrenAccount = reportResult.Where(a => a.ParentId == header.Id).ToList();
                    // Any Balance or Budgeted figure mapped for the header is overwritten here.
                    header.Balance = childrenAccount.Sum(a => a.Balance);
                    header.Budgeted = childrenAccount.Sum(a => a.Budgeted);
                }
                // The balance sheet filter runs after the rollup, so header totals include every
                // child, whatever its account type.
                return reportResult.Where(a => ReportAccountBalanceHelper.IsBalanceSheetAccount(a.AccountType)).ToList();
                 
            }
        }
    
    }
}
