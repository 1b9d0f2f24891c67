/*
 * Builds a profit-and-loss comparison that pairs each account's figures for the requested range
 * with the same range one year earlier. Account activity is fetched twice through the balance
 * helper, once per period. The two results are then joined to the profit-and-loss accounts by
 * account id. Finally, income and expense entries get year-to-date totals summed by account type.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using PAccount = VALNEVIK.Huxley.Presentation.Entities.EF.PAccount;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        public IEnumerable<IRptProfitAndLossLastYearAnalysis> GetProfitAndLossLastYearAnalysisList(DateTime from, DateTime to,
            Period13Options option)
        {
            var sourceDateFrom = from;
            var sourceDateTo = to;

            // The earlier range starts exactly one calendar year before from; its end is derived
            // from to by DateHelper.
            var lastYearFrom = from.AddYears(-1);
            var lastyearTo = DateHelper.GetLastYear(to);

            var plAccounts = GetProfitAndLossAccounts();

            var accountActivityHelper = new ReportAccountBalanceHelper(_companyFile);

            // Both activity queries pass the same option and account-type filter, so the two
            // periods differ only in their dates.
            var lastYearActivity = accountActivityHelper.GetActivityForDetailAccount(lastYearFrom, lastyearTo, option, null, ProfitAndLossAccountTypes);

            var currentDatedActivity = accountActivityHelper.GetActivityForDetailAccount(sourceDateFrom, sourceDateTo, option, null, ProfitAndLossAccountTypes);



             // Both joins are inner joins, so an account missing from either activity result is
             // left out of the report. An account with several activity rows in a period yields
             // one entry per combination.
             var list= plAccounts.Join(
                lastYearActivity,
                account => account.AccountId,
                activity => activity.AccountId,
                (account, activity) => new {account, activity}).Join(
                    currentDatedActivity,
                    a => a.account.AccountId,
                    activityToday => activityToday.AccountId, (a1, activity) => new RptProfitAndLossLastYearAnalysis
                    {
                        AccountNumber = a1.account.DisplayId,
                        AccountName = a1.account.Name,
                        AccountType = a1.account.Type,
                        CurrentYearBalance = activity.YTDTotal,
                        LastYearBalance = a1.activity.YTDTotal,
                        LastYearActivityBalance = a1.activity.Total,
                        CurrentYearActivityBalance = activity.Total
                    }).ToList();



            // Every income and expense entry has its year-to-date balances overwritten with a sum
            // over all entries of its type, while the activity balances stay per account. The sums
            // read from a copy of the balances taken before the loop, so the order entries are
            // visited in does not change the totals.
            var balanceSnapshot = list.Select(a => new { a.AccountType, a.CurrentYearBalance, a.LastYearBalance }).ToList();
            foreach (var header in list.Where(a => a.AccountType == AccountType.Expense || a.AccountType == AccountType.Income).OrderByDescending(a=>a.AccountType))
            {
                var headerToUpdate = header;
                // Example: expense entries with current balances 100 and 50 both end up with 150,
                // while entries of other types keep their own values.
                var groupedLines = balanceSnapshot.Where(a => a.AccountType == headerToUpdate.AccountType).ToList();
                header.CurrentYearBalance = groupedLines.Sum(a => a.CurrentYearBalance);
                header.LastYearBalance = groupedLines.Sum(a => a.LastYearBalance);
            }
            // The list keeps the order produced by the joins; the loop's ordering only decides the
            // order in which entries are updated.
            return list;
        }
    }
}
