/*
 * Builds a multi-period budget spreadsheet for balance sheet accounts in the fiscal year that
 * contains a given date. It first loads the balance sheet accounts, the budget rows that fall in
 * that year (and in the current fiscal year when the report is later), and the balances at the end
 * of the prior fiscal year. These are outer-joined per account into a row holding an opening
 * balance and thirteen period values. Header rows are then overwritten with sums of their
 * children, working from the deepest level upwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Helper;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting;

public partial class PresentationAccountsReportsRepository
{
    public IEnumerable<IRptBalanceSheetMultiPeriodBudgetSpreadsheet> GetBalanceSheetMultiPeriodBudgetSpreadsheetList(DateTime asAt)
    {
        // Helper
        var helper = new ReportAccountBalanceHelper(_companyFile);

        // Every query is materialised with ToList inside this block, so the returned rows do not
        // depend on the context after it is disposed.
        using (var ctx = CreateEFDataContext())
        {
            // Balance sheet accounts only
            var accounts = ctx.GetTable<PAccount>()
                .Where(_ => BalanceSheetAccountTypeNumbers.Contains(_.AcctType))
                .ToList();

            // The report year is the fiscal year containing asAt, not the company's current fiscal
            // year.
            var budgetStart = AccountingProperties.GetFiscalYearStart(asAt);
            // One second before the next fiscal year start; for a start of 1 Jul 2024 this gives
            // 30 Jun 2025 23:59:59, so the year-month bound is 202506.
            var budgetEnd = budgetStart.AddYears(1).AddSeconds(-1);

            // True only when asAt lies in a fiscal year after the current one; the current year's
            // budgets then feed the opening balance, and the second range in the budget filter
            // brings them in.
            var includeCurrentFyBudgets = asAt >= AccountingProperties.GetStartOfNextFiscalYear();
            // Budget rows are compared as Year * 100 + Month, so July 2024 becomes 202407 and the
            // ranges order correctly across a year boundary.
            var currentBudgetStart = AccountingProperties.StartOfFinancialYear;
            var currentBudgetEnd = currentBudgetStart.AddYears(1).AddSeconds(-1);

            // get all fiscal year budgets
            var budgets = ctx.GetTable<PAccountBudget>()
                .Where(_ => (_.Year * 100 + _.Month >= budgetStart.Year * 100 + budgetStart.Month
                         && _.Year * 100 + _.Month <= budgetEnd.Year * 100 + budgetEnd.Month)
                        || (includeCurrentFyBudgets
                         && _.Year * 100 + _.Month >= currentBudgetStart.Year * 100 + currentBudgetStart.Month
                         && _.Year * 100 + _.Month <= currentBudgetEnd.Year * 100 + currentBudgetEnd.Month)
                        )
                .ToList();

            // Fetch the previous fiscal year balance
            var openingBalances = helper.GetActivityForDetailAccount(AccountingProperties.StartOfFinancialYear.Date.AddSeconds(-1))
                 .Where(a => a.Id != helper.CurrentEarningAccountId)
                .ToList();

            // Both joins are left outer joins, so an account with no prior balance or no budget
            // still gets a row with a null budget and a zero opening balance. The opening balance
            // adds current fiscal year budgets when includeCurrentFyBudgets is set. For the
            // retained earnings account it also adds prior-year profit and loss balances, counting
            // credit types as positive and others as negative. Periods covers months 0 to 12 from
            // budgetStart, and month 12 lies past budgetEnd, so no budget joins it. The amounts
            // then go through Rollup with a zero seed and an additive accumulator.
            var summaries = accounts
                .GroupJoin(openingBalances, account => account.RecordID, tmpBalance => tmpBalance.Id, (account, tmpBalances) => new
                {
                    account,
                    tmpBalances
                })
                .SelectMany(a => a.tmpBalances.DefaultIfEmpty(), (a, balances) => new
                {
                    a.account,
                    balances
                })
                .GroupJoin(budgets, a => a.account.RecordID, tmpBudget => tmpBudget.AccountId, (a, tmpBudgets) => new
                {
                    a.account,
                    a.balances,
                    tmpBudgets
                })
                .SelectMany(a => a.tmpBudgets.DefaultIfEmpty(), (a, budget) => new
                {
                    a.account,
                    a.balances,
                    budget
                })
                .Select(a => new
                {
                    id = a.account.RecordID,
                    code = a.account.Identifier,
                    name = a.account.AccountName,
                    type = (AccountType)a.account.AcctType,
                    subType = (SubAccountType)a.account.SubAcctType,
                    level = a.account.ChartLevel,
                    isHeader = a.account.IsHeader,
                    isVisible = a.account.IsVisible,
                    parentId = a.account.ParentPtr,
                    showReportSubTotal = a.account.ReportSubtotal,
                    openingBalance = a.balances?.Amount ?? decimal.Zero,
                    budget = a.budget
                })
                .GroupBy(a => new
                {
                    a.id,
                    a.code,
                    a.name,
                    a.type,
                    a.subType,
                    a.level,
                    a.isHeader,
                    a.isVisible,
                    a.parentId,
                    a.showReportSubTotal,
                    a.openingBalance
                }, a => a.budget)
                .Select(g => new RptBalanceSheetMultiPeriodBudgetSpreadsheet
                {
                    Id = g.Key.id,
                    Identifier = g.Key.code,
                    AccountName = g.Key.name,
                    AccountType = g.Key.type,
                    SubType = g.Key.subType,
                    Level = g.Key.level,
                    IsHeader = g.Key.isHeader,
                    IsVisible = g.Key.isVisible,
                    ParentId = g.Key.parentId,
                    ShowReportSubTotal = g.Key.showReportSubTotal,
                    OpeningBalance = g.Key.openingBalance
                                     + (includeCurrentFyBudgets ? g.Where(a => a != null).Where(a => a.Year * 100 + a.Month >= currentBudgetStart.Year * 100 + currentBudgetStart.Month && a.Year * 100 + a.Month <= currentBudgetEnd.Year * 100 + currentBudgetEnd.Month).Sum(a => a.Amount) : decimal.Zero)
                                     + (helper.IsRetainedEarningAccount(g.Key.id) ? openingBalances.Where(a => a.BalanceType == AccountBalanceType.ProfitNLoss).Sum(a => ReportAccountBalanceHelper.IsCredit(a.AccountType) ? a.Amount : -a.Amount) : decimal.Zero),
                    Periods = Enumerable.Range(0, 13)
                        .Select(period => new { period, periodDate = budgetStart.AddMonths(period) })
                        .GroupJoin(g.Where(a => a != null).Where(a => a.Year * 100 + a.Month >= budgetStart.Year * 100 + budgetStart.Month && a.Year * 100 + a.Month <= budgetEnd.Year * 100 + budgetEnd.Month), a => new { year = a.periodDate.Year, month = a.periodDate.Month }, tmpBudget => new { year = tmpBudget.Year, month = tmpBudget.Month }, (a, tmpBudgets) => new { a, tmpBudgets })
                        .SelectMany(a => a.tmpBudgets.DefaultIfEmpty(), (a, budget) => new { a, budget })
                        .OrderBy(a => a.a.a.period)
                        .Select(a => a.budget?.Amount ?? decimal.Zero)
                        .Rollup(decimal.Zero, (accumulate, current) => accumulate + current)
                        .ToArray()
                })
                .ToList();

            // Update summing amounts for header accounts
            foreach (var header in summaries.Where(a => a.IsHeader).OrderByDescending(a => a.Level))
            {
                // Headers are visited deepest level first, so a sub-header already holds its
                // children's totals when its own parent sums it; any amount the header row had
                // itself is replaced.
                header.OpeningBalance = summaries.Where(a => a.ParentId == header.Id).Sum(a => a.OpeningBalance);
                // Each period index is summed separately across direct children, which assumes
                // every row has the same thirteen-element Periods array.
                for (var i = 0; i < header.Periods.Length; i++)
                {
                    header.Periods[i] = summaries.Where(a => a.ParentId == header.Id).Sum(a => a.Periods[i]);
                }
            }

            // Returns a new list holding the same row objects, including the updated header rows.
            return summaries.ToList();
        }
    }
}
