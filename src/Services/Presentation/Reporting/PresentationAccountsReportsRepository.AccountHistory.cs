/*
 * Builds an account history report with one row per account. It pulls 24 months of register
 * activity, 12 months of budget and the account list from the data context. Activity and budget
 * amounts are summed by a month index counted from a start month, and each sum is placed into a
 * fixed period column. After all rows are built, header accounts get their budget and year-end
 * adjustment totals replaced with the sums of their direct children. Every step after the context
 * is disposed works on the in-memory rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Domain;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        #region Account History Report

        /// <summary>
        /// Returns one RptAccountHistory per account. Period columns are filled from in-memory
        /// lists loaded while the data context is open. The header rollup runs after the context
        /// has been disposed, so it must not touch the database.
        /// </summary>
        internal IEnumerable<Huxley.Presentation.API.Reporting.Reports.Accounts.IRptAccountHistory> GetAccountHistoryList()
        {
            var reportTable = new List<RptAccountHistory>();

            // The data context is disposed at the end of this block. Each query must therefore be
            // materialised inside it, which the ToList calls below do.
            using (var ctx = CreateEFDataContext())
            {
                var startOfFinancialYear = AccountingProperties.StartOfFinancialYear;

                // startDatePeriod is one year before the financial year start. Month index 0 is
                // last year's first period, and index 12 is the current financial year's first
                // period.
                var startDatePeriod = startOfFinancialYear.AddYears(-1);
                // The month before AccountingProperties.ConvertDate. Below, it chooses the period
                // that receives each account's opening balance.
                var todayDatePeriod = AccountingProperties.ConvertDate.AddMonths(-1);

                // Because && binds tighter than ||, the filter keeps months from startDatePeriod's
                // month in its year, every month of the next year, and months before that month in
                // the year after. Together these are 24 consecutive months. For a July 2022
                // startDatePeriod, that is July 2022 through June 2024.
                var accountRegister = from ar in ctx.GetTable<PAccountRegister>()
                                      where ar.Month >= startDatePeriod.Month && ar.Year == startDatePeriod.Year ||
                                            ar.Year == startDatePeriod.AddYears(1).Year ||
                                            ar.Month < startDatePeriod.Month && ar.Year == startDatePeriod.AddYears(2).Year
                                      select new
                                      {
                                          // Months counted from startDatePeriod. In the July 2022
                                          // example, July 2022 gives 0, January 2023 gives 6, and
                                          // June 2024 gives (2024-2022)*12 + (6-7) = 23. The
                                          // filter above keeps every index within 0 to 23.
                                          Index = (ar.Year - startDatePeriod.Year) * 12 + (ar.Month - startDatePeriod.Month),
                                          ar.AccountId,
                                          ar.Activity,
                                          ar.Adjustment,
                                          ar.Activity13Period
                                      };

                // Covers only the current financial year's 12 months, using the same
                // year-and-month split as the register filter. It is measured from
                // startOfFinancialYear, not startDatePeriod.
                var acctBudget = from ab in ctx.GetTable<PAccountBudget>()
                                 where ab.Month >= startOfFinancialYear.Month && ab.Year == startOfFinancialYear.Year || 
                                 ab.Month < startOfFinancialYear.Month && ab.Year == startOfFinancialYear.AddYears(1).Year
                                 select new
                                 {
                                     // Index 0 to 11 relative to the financial year start,
                                     // matching BudgetPeriod1 to BudgetPeriod12 below. For a July
                                     // 2023 start, March 2024 gives 12 + (3-7) = 8, which is
                                     // BudgetPeriod9.
                                     Index = ((ab.Year - startOfFinancialYear.Year) * 12 + (ab.Month - startOfFinancialYear.Month)),
                                     ab.AccountId,
                                     ab.Amount
                                 };

                // The account query stays deferred and runs later when accounts.ToList() is
                // called.
                var accountCollection = ctx.GetTable<PAccount>();

                var accounts = from account in accountCollection
                               select new
                               {
                                   AccountId = account.RecordID,
                                   AccountType = account.AcctType,
                                   account.Identifier,
                                   account.AccountName,
                                   account.IsHeader,
                                   OpeningBalance = account.ConversionOpeningBalance,
                                   account.ChartLevel,
                                   account.ParentPtr
                               };

                // Both lists are loaded once, then filtered in memory for each account rather than
                // queried per account.
                var acctRegister = accountRegister.ToList();
                var budgets = acctBudget.ToList();

                // Report row Ids are sequential from 0 in the order the account query returns
                // rows.
                var id = 0;

                foreach (var acct in accounts.ToList())
                {
                    // Holds this account's budget and register entries. A month with no entry sums
                    // to zero in the period columns below.
                    var budget = budgets.Where(b => b.AccountId == acct.AccountId).ToList();
                    var register = acctRegister.Where(ar => ar.AccountId == acct.AccountId).ToList();

                    // Each column sums all entries with one index, so several entries in the same
                    // month add together. Indexes 0 to 11 feed the LY columns and 12 to 23 feed
                    // the CY columns. Each year-end adjustment sums Activity13Period over that
                    // year's twelve indexes.
                    var rows = new RptAccountHistory()
                    {
                        Id = id++, 
                        AccountId = acct.AccountId,
                        AccountType = acct.AccountType,
                        Identifier = acct.Identifier,
                        AccountName = acct.AccountName,
                        OpeningBalance = acct.OpeningBalance,
                        ChartLevel = acct.ChartLevel,
                        ParentPtr = acct.ParentPtr,
                        IsHeader = acct.IsHeader,
                        BudgetPeriod1 = budget.Where(a => a.Index == 0).Sum(x => x.Amount),
                        BudgetPeriod2 = budget.Where(a => a.Index == 1).Sum(x => x.Amount),
                        BudgetPeriod3 = budget.Where(a => a.Index == 2).Sum(x => x.Amount),
                        BudgetPeriod4 = budget.Where(a => a.Index == 3).Sum(x => x.Amount),
                        BudgetPeriod5 = budget.Where(a => a.Index == 4).Sum(x => x.Amount),
                        BudgetPeriod6 = budget.Where(a => a.Index == 5).Sum(x => x.Amount),
                        BudgetPeriod7 = budget.Where(a => a.Index == 6).Sum(x => x.Amount),
                        BudgetPeriod8 = budget.Where(a => a.Index == 7).Sum(x => x.Amount),
                        BudgetPeriod9 = budget.Where(a => a.Index == 8).Sum(x => x.Amount),
                        BudgetPeriod10 = budget.Where(a => a.Index == 9).Sum(x => x.Amount),
                        BudgetPeriod11 = budget.Where(a => a.Index == 10).Sum(x => x.Amount),
                        BudgetPeriod12 = budget.Where(a => a.Index == 11).Sum(x => x.Amount),
                        LYPeriod1 = register.Where(a => a.Index == 0).Sum(x => x.Activity),
                        LYPeriod2 = register.Where(a => a.Index == 1).Sum(x => x.Activity),
                        LYPeriod3 = register.Where(a => a.Index == 2).Sum(x => x.Activity),
                        LYPeriod4 = register.Where(a => a.Index == 3).Sum(x => x.Activity),
                        LYPeriod5 = register.Where(a => a.Index == 4).Sum(x => x.Activity),
                        LYPeriod6 = register.Where(a => a.Index == 5).Sum(x => x.Activity),
                        LYPeriod7 = register.Where(a => a.Index == 6).Sum(x => x.Activity),
                        LYPeriod8 = register.Where(a => a.Index == 7).Sum(x => x.Activity),
                        LYPeriod9 = register.Where(a => a.Index == 8).Sum(x => x.Activity),
                        LYPeriod10 = register.Where(a => a.Index == 9).Sum(x => x.Activity),
                        LYPeriod11 = register.Where(a => a.Index == 10).Sum(x => x.Activity),
                        LYPeriod12 = register.Where(a => a.Index == 11).Sum(x => x.Activity),
                        LastYearEndAdjustment = register.Where(a => a.Index >= 0 && a.Index <= 11).Sum(x => x.Activity13Period),
                        CYPeriod1 = register.Where(a => a.Index == 12).Sum(x => x.Activity),
                        CYPeriod2 = register.Where(a => a.Index == 13).Sum(x => x.Activity),
                        CYPeriod3 = register.Where(a => a.Index == 14).Sum(x => x.Activity),
                        CYPeriod4 = register.Where(a => a.Index == 15).Sum(x => x.Activity),
                        CYPeriod5 = register.Where(a => a.Index == 16).Sum(x => x.Activity),
                        CYPeriod6 = register.Where(a => a.Index == 17).Sum(x => x.Activity),
                        CYPeriod7 = register.Where(a => a.Index == 18).Sum(x => x.Activity),
                        CYPeriod8 = register.Where(a => a.Index == 19).Sum(x => x.Activity),
                        CYPeriod9 = register.Where(a => a.Index == 20).Sum(x => x.Activity),
                        CYPeriod10 = register.Where(a => a.Index == 21).Sum(x => x.Activity),
                        CYPeriod11 = register.Where(a => a.Index == 22).Sum(x => x.Activity),
                        CYPeriod12 = register.Where(a => a.Index == 23).Sum(x => x.Activity),
                        CurrentYearEndAdjustment = register.Where(a => a.Index >= 12 && a.Index <= 23).Sum(x => x.Activity13Period),
                    };

                    // The opening balance is placed only when the conversion month falls on or
                    // after startDatePeriod. This check keeps the index below from going negative.
                    if (todayDatePeriod >= startDatePeriod)
                    {
                        // Months from startDatePeriod to the month before ConvertDate. With
                        // startDatePeriod July 2022 and ConvertDate September 2023,
                        // todayDatePeriod is August 2023, giving 1 + 12 = 13.
                        var index = todayDatePeriod.Month - startDatePeriod.Month + 
                                    (todayDatePeriod.Year - startDatePeriod.Year) * 12;

                        // Only indexes 0 to 12 have a case. Any later conversion month falls
                        // through, and the opening balance then appears in no period column, as in
                        // the index 13 example.
                        switch (index)
                        {
                            // The balance is added on top of that month's activity rather than
                            // replacing it.
                            case 0: rows.LYPeriod1 += acct.OpeningBalance;
                                break;
                            case 1:
                                rows.LYPeriod2 += acct.OpeningBalance;
                                break;
                            case 2:
                                rows.LYPeriod3 += acct.OpeningBalance;
                                break;
                            case 3:
                                rows.LYPeriod4 += acct.OpeningBalance;
                                break;
                            case 4:
                                rows.LYPeriod5 += acct.OpeningBalance;
                                break;
                            case 5:
                                rows.LYPeriod6 += acct.OpeningBalance;
                                break;
                            case 6:
                                rows.LYPeriod7 += acct.OpeningBalance;
                                break;
                            case 7:
                                rows.LYPeriod8 += acct.OpeningBalance;
                                break;
                            case 8:
                                rows.LYPeriod9 += acct.OpeningBalance;
                                break;
                            case 9:
                                rows.LYPeriod10 += acct.OpeningBalance;
                                break;
                            case 10:
                                rows.LYPeriod11 += acct.OpeningBalance;
                                break;
                            case 11:
                                rows.LYPeriod12 += acct.OpeningBalance;
                                break;
                            // Index 12 is the first month of the current financial year, the last
                            // month this switch places a balance in.
                            case 12:
                                rows.CYPeriod1 += acct.OpeningBalance;
                                break;
                        }

                    }

                    // Rows are added in account query order, and the header rollup below looks up
                    // children in this list.
                    reportTable.Add(rows);
                }
            }

            // Headers are processed from the highest ChartLevel down. If child headers carry a
            // higher ChartLevel than their parents, each child's rolled-up totals are already in
            // place before its parent sums them.
            foreach (var header in reportTable.Where(a => a.IsHeader).OrderByDescending(a => a.ChartLevel).ToList())
            {
                // Matches direct children only, by ParentPtr equal to the header's AccountId. A
                // header with no children gets zero in every field set below.
                var children = reportTable.Where(a => a.ParentPtr == header.AccountId).ToList();
                // These assignments replace the header's own values with the children's sum. Only
                // the year-end adjustments and budget periods are replaced; the header keeps the
                // LY and CY values computed from its own register entries.
                header.LastYearEndAdjustment = children.Sum(l => l.LastYearEndAdjustment);
                header.CurrentYearEndAdjustment = children.Sum(l => l.CurrentYearEndAdjustment);
                header.BudgetPeriod1 = children.Sum(l => l.BudgetPeriod1);
                header.BudgetPeriod2 = children.Sum(l => l.BudgetPeriod2);
                header.BudgetPeriod3 = children.Sum(l => l.BudgetPeriod3);
                header.BudgetPeriod4 = children.Sum(l => l.BudgetPeriod4);
                header.BudgetPeriod5 = children.Sum(l => l.BudgetPeriod5);
                header.BudgetPeriod6 = children.Sum(l => l.BudgetPeriod6);
                header.BudgetPeriod7 = children.Sum(l => l.BudgetPeriod7);
                header.BudgetPeriod8 = children.Sum(l => l.BudgetPeriod8);
                header.BudgetPeriod9 = children.Sum(l => l.BudgetPeriod9);
                header.BudgetPeriod10 = children.Sum(l => l.BudgetPeriod10);
                header.BudgetPeriod11 = children.Sum(l => l.BudgetPeriod11);
                header.BudgetPeriod12 = children.Sum(l => l.BudgetPeriod12);
            }
            
            // The same row objects built in the loop are returned, with the header rows changed in
            // place by the rollup.
            return reportTable;
        }
        #endregion
    }
}
