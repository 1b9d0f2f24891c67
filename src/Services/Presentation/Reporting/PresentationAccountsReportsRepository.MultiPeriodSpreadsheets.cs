/*
 * Builds profit-and-loss spreadsheet rows for several periods, one row per account with one value
 * per calendar month. The actuals path groups flat query rows by account, then lays each account's
 * amounts and unit counts onto the requested months in date order. The budget path joins accounts
 * to their budgets and builds a child lookup from parent pointers. A header account's budget
 * figures come from every account below it in that hierarchy. Both paths load their data into
 * memory first and return in-memory queryables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.ARLive.CommonLedger.Utility;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        #region Account Spreadsheet

        /// <summary>
        /// Gets the multi period spreadsheet data
        /// </summary>
        private IQueryable<RptProfitAndLossMultiPeriodSpreadsheet> GetMultiPeriodSpreadsheet(
            IQueryable<RptProfitAndLossMultiPeriodSpreadsheet.FlatResult> items, IEnumerable<DateTime> periods)
        {
            // Running ToList here executes the database query once. The first row of each group
            // supplies the account details, and null amounts or unit counts become 0 so that later
            // sums need no null checks.
            var accounts = items
                .GroupBy(x => x.RecordID)
                .Select(grp => new
                {
                        IsHeader = grp.First().IsHeader,
                        Account = grp.First(),
                        Data = grp.Select(x => new
                        {
                                x.AccountId,
                                x.Year,
                                x.Month,
                                Amount = x.Amount ?? 0,
                                UnitCount = x.UnitCount ?? 0
                        })
                })
                .ToList();

            // This projection is lazy, so it runs again each time the returned queryable is
            // enumerated.
            var results = accounts.Select(acct =>
            {
                // Header rows get null Periods and UnitCount. Other rows get one entry per
                // distinct year and month in periods, sorted by year and then month, whatever
                // order periods has. A month with no matching rows sums to 0. For example, periods
                // of March and then January 2024 give [January total, March total].
                var transactions = acct.IsHeader ? null : periods
                .GroupBy(
                    gp => new { gp.Year, gp.Month },
                    (key, elements) => new
                    {
                        Key = key,
                        Elements = elements
                            .Select(c => new
                            {
                                Month = c,
                                Items = acct.Data.Where(aj => aj.AccountId == acct.Account.RecordID && aj.Year == c.Year && aj.Month == c.Month)
                            })
                            .Select(c => new
                            {
                                Amount = c.Items.Sum(x => x.Amount),
                                UnitCount = c.Items.Sum(x => x.UnitCount)
                            })
                    })
                .OrderBy(order => order.Key.Year)
                .ThenBy(order => order.Key.Month)
                .Select(amt => new { Amount = amt.Elements.Sum(x => x.Amount), UnitCount = amt.Elements.Sum(x => x.UnitCount) })
                .ToList();

                // AcctType and SubAcctType are cast straight to the API enums, so their numeric
                // values must match those enums.
                return new RptProfitAndLossMultiPeriodSpreadsheet
                {
                    Id = acct.Account.RecordID,
                    Identifier = acct.Account.Identifier,
                    AccountName = acct.Account.AccountName,
                    AccountType = (Huxley.API.Entities.AccountType)acct.Account.AcctType,
                    SubType = (Huxley.API.Entities.SubAccountType)acct.Account.SubAcctType,
                    Level = acct.Account.ChartLevel,
                    IsHeader = acct.Account.IsHeader,
                    IsVisible = acct.Account.IsVisible,
                    ParentId = acct.Account.ParentPtr,
                    ShowReportSubTotal = acct.Account.ReportSubtotal,
                    Periods = transactions?.Select(p => p.Amount).ToArray(),
                    UnitCount= transactions?.Select(p => p.UnitCount).ToArray(),
                };
            });

            // AsQueryable wraps the in-memory sequence, so any further query operators run as LINQ
            // to Objects.
            return results.AsQueryable();
        }

        #endregion

        #region Account Budget Spreadsheet

        /// <summary>
        /// Gets the budget multi period spreadsheet data
        /// </summary>
        private IQueryable<RptProfitAndLossMultiPeriodBudgetSpreadsheet> GetMultiPeriodBudgetSpreadsheet(
        IQueryable<PAccount> accounts, IQueryable<PAccountBudget> budgets, DateTime from)
        {
            // With GroupJoin, an account that has no budgets is still kept, with an empty Budgets
            // sequence. ToList loads both sets so that the lookup and the recursive walk work in
            // memory.
            var accountBudgets = accounts.GroupJoin(budgets, acct => acct.RecordID, budget => budget.AccountId, (acct, budget) => new
            {
                Account = acct,
                Budgets = budget
            })
            .ToList();

            // The key is the parent pointer, so looking up an account's RecordID yields its direct
            // children.
            var parentLookup = accountBudgets.ToLookup(x => x.Account.ParentPtr);

            // Rows are sorted by Identifier, and a header's Periods holds the budgets of all its
            // descendants.
            return accountBudgets
            .Select(item => new RptProfitAndLossMultiPeriodBudgetSpreadsheet()
            {
                Id = item.Account.RecordID,
                Identifier = item.Account.Identifier,
                AccountName = item.Account.AccountName,
                AccountType = (Huxley.API.Entities.AccountType)item.Account.AcctType,
                SubType = (Huxley.API.Entities.SubAccountType)item.Account.SubAcctType,
                Level = item.Account.ChartLevel,
                IsHeader = item.Account.IsHeader,
                IsVisible = item.Account.IsVisible,
                ParentId = item.Account.ParentPtr,
                ShowReportSubTotal = item.Account.ReportSubtotal,
                //Get all children budget if this is a header account
                Periods = ReportAccountBalanceHelper.GetBudgetsArray(item.Account.IsHeader ? GetAllAccountBudgets(item.Account.RecordID) : item.Budgets, from)
            })
            .OrderBy(row => row.Identifier)
            .AsQueryable();

            // This local function is declared after the return but can still be called, and it
            // captures parentLookup.
            IEnumerable<PAccountBudget> GetAllAccountBudgets(int accountId)
            {
                var accountIdList = new List<int> { accountId };

                var result = new List<PAccountBudget>();

                // Count is read again on every pass, so ids added inside the loop are visited too.
                // This gives a breadth-first walk: for header 1 with children 2 and 3, where 2 has
                // child 4, the list grows [1] → [1,2,3] → [1,2,3,4].
                for (int i = 0; i < accountIdList.Count; i++)
                {
                    // For a key it does not hold, a lookup returns an empty sequence, so leaf
                    // accounts add nothing.
                    var parent = parentLookup[accountIdList[i]];
                    if (parent != null)
                    {
                        accountIdList.AddRange(parent.Select(g => g.Account.RecordID));
                        // Only the children's budgets are collected, so the starting account's own
                        // budgets are left out.
                        result.AddRange(parent.SelectMany(g => g.Budgets));
                    }
                }
                return result;
            }

        }
        #endregion
    }
}
