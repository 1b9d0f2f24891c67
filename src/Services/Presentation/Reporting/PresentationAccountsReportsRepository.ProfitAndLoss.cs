/*
 * Builds the profit-and-loss report rows for four views: against budget, year to date, against the
 * prior year, and a percent-of-sales analysis. Each method fetches the profit-and-loss accounts,
 * some with a monthly budget. It asks a ReportAccountBalanceHelper built over _companyFile for
 * per-account activity over one or two date ranges. It inner-joins these by account id into report
 * rows whose balances are opening balance plus change. A second pass over header rows, taken in
 * descending SortId, overwrites each header's amounts with sums of detail rows.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.PresentationDomain;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports;

using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {

        /// <summary>
        /// Returns one row per account found in both the budgeted account list and the activity
        /// summary. Budgeted carries the account's MonthlyBudget, and PeriodBalance and
        /// SelectedPeriodBalance both hold opening plus change.
        /// </summary>
        public IEnumerable<IRptProfitAndLossBudget> GetProfitAndLossBudgetList(DateTime fromDate, DateTime toDate)
        {
                   var tempAccounts = GetPnLAccountsWithBudgets(fromDate, toDate, includeBudget: true);

            var helper = new ReportAccountBalanceHelper(_companyFile);

            // Passes the fixed This12And13Year option instead of taking one from the caller, so
            // this report always reads activity that way.
            var currentSummary = helper.GetActivityForDetailAccount(fromDate, toDate, Period13Options.This12And13Year, null, ProfitAndLossAccountTypes);
         
           // Join is an inner join, so an account with no summary row for the range is dropped,
           // and an account id that appears twice in the summary yields two rows. For an opening
           // balance of 100 and a change of 25, the row shows 125.
           var pnlList = tempAccounts.Join(currentSummary, (a => a.Account.AccountId), (b => b.AccountId),
               (a, b) => new RptProfitAndLossBudget
               {
                   PeriodBalance = new AmountValue(b.OpeningBalance + b.ChangeInBalance),
                   Budgeted = new AmountValue(a.MonthlyBudget),
                   Id = a.Account.AccountId,
                   Name = a.Account.Name,
                   DisplayId = a.Account.DisplayId,
                   Type = a.Account.Type,
                   SortId = a.Account.SortId, IsHeader = a.Account.IsHeader,
                   OpeningBalance = new AmountValue(b.OpeningBalance),
                   SelectedPeriodBalance = new AmountValue(b.OpeningBalance + b.ChangeInBalance),
               })
               .ToList();

                // For each header, SelectedPeriodBalance and Budgeted are replaced with sums over
                // every non-header row in the list. The sums are read through ValueInLocalCurrency
                // and wrapped again in AmountValue.
                foreach (var header in pnlList.Where(x => x.IsHeader).OrderByDescending(x => x.SortId))
                {
                    var details = pnlList.Where(x => !x.IsHeader).ToList();
                    header.SelectedPeriodBalance = new AmountValue(details.Sum(x => x.SelectedPeriodBalance.ValueInLocalCurrency));
                    header.Budgeted = new AmountValue(details.Sum(x =>x.Budgeted.ValueInLocalCurrency));
                }
            return pnlList;
        }

        /// <summary>
        /// Returns rows that hold the selected-range balance beside a balance running from the
        /// start of the fiscal year chosen for fromDate up to toDate.
        /// </summary>
        public IEnumerable<IRptProfitAndLossYearToDate> GetProfitAndLossYearToDateList(DateTime fromDate, DateTime toDate,  Period13Options option)
        {
            
            var helper = new ReportAccountBalanceHelper(_companyFile);
            // Picks the year start for fromDate. Before the current fiscal year's first day it
            // uses the previous year's start, inside the current year it uses the current start,
            // and otherwise it uses the next year's start. A fromDate earlier than the previous
            // fiscal year still maps to the previous year's start.
            DateTime yearStartDate = fromDate<helper.FirstDayOfCurrentFiscalYear
                ? helper.FirstDayOfPreviousFiscalYear
                :(fromDate >= helper.FirstDayOfCurrentFiscalYear && fromDate < helper.FirstDayOfNextFiscalYear
                    ? helper.FirstDayOfCurrentFiscalYear
                    : helper.FirstDayOfNextFiscalYear);

            // The year-to-date range always ends where the selected range ends.
            DateTime yearEndDate = toDate;
            var accounts = GetProfitAndLossAccounts();

            // Both summaries use the caller's option, so the period and year-to-date figures are
            // read the same way.
            var currentPeriodSummary = helper.GetActivityForDetailAccount(fromDate, toDate, option, null, ProfitAndLossAccountTypes);
            var currentYearSummary = helper.GetActivityForDetailAccount(yearStartDate, yearEndDate, option, null,
                           ProfitAndLossAccountTypes);

            // Two chained inner joins keep only accounts that appear in both summaries. The
            // anonymous pair carries the period summary into the second join.
            var profitAndLossList =  accounts.Join(currentPeriodSummary, (a => a.AccountId), (b => b.AccountId),
                 (a, b) => new {Account = a, Summary = b })
                .Join(currentYearSummary, (a => a.Account.AccountId), (b => b.AccountId),
                (a, b) => new RptProfitAndLossYearToDate
                {
                    SelectedPeriodBalance = a.Summary.OpeningBalance + a.Summary.ChangeInBalance,
                    YearToDateBalance = b.OpeningBalance + b.ChangeInBalance,
                    Id = a.Account.AccountId,
                    Name = a.Account.Name,
                    DisplayId = a.Account.DisplayId,
                    Type = a.Account.Type,
                    SortId = a.Account.SortId, IsHeader = a.Account.IsHeader,
                })
                .ToList();

            // Headers are rewritten from the highest SortId down. Each header's two totals become
            // sums over non-header rows whose Id equals that header's Id.
            foreach (var header in profitAndLossList.Where(x=> x.IsHeader)
                    .OrderByDescending(x => x.SortId))
                {
                var headerId = header.Id;
                header.SelectedPeriodBalance = profitAndLossList
                    .Where(x => !x.IsHeader && x.Id == headerId)
                    .Sum(x => x.SelectedPeriodBalance);
                header.YearToDateBalance = profitAndLossList
                    .Where(x => !x.IsHeader && x.Id == headerId)
                    .Sum(x => x.YearToDateBalance);
                }
            return profitAndLossList.ToList();
        }
     
       
      
        /// <summary>
        /// Compares the selected range with the same range a year earlier. The start moves back
        /// with AddYears(-1), while the end comes from DateHelper.GetLastYear.
        /// </summary>
        public IEnumerable<IRptProfitAndLossLastYear> GetProfitAndLossLastYearList(DateTime from, DateTime to, Period13Options option)
        {
            var fromDate = from;
            var toDate = to;
            var lastYearFrom = from.AddYears(-1);
            var lastYearTo = DateHelper.GetLastYear(to);
            var helper = new ReportAccountBalanceHelper(_companyFile);
            var accounts = GetProfitAndLossAccounts();

            // Both ranges are read with the caller's option and the same account-type filter, so
            // the two columns line up by account.
            var currentSummary = helper.GetActivityForDetailAccount(fromDate, toDate, option, null, ProfitAndLossAccountTypes);
            var lastYearSummary = helper.GetActivityForDetailAccount(lastYearFrom, lastYearTo, option, null, ProfitAndLossAccountTypes);


            // An account missing from either the current or the last-year summary drops out of the
            // report entirely.
            var profitAndLossList =  accounts.Join(currentSummary, (a => a.AccountId), (b => b.AccountId),
                 (a, b) => new { Account = a, Summary = b })
               .Join(lastYearSummary, (a => a.Account.AccountId), (b => b.AccountId),
               (a, b) => new RptProfitAndLossLastYear
               {
                   CurrentYearBalance = a.Summary.OpeningBalance + a.Summary.ChangeInBalance,
                   LastYearBalance = b.OpeningBalance + b.ChangeInBalance,
                   Id = a.Account.AccountId,
                   Name = a.Account.Name,
                   DisplayId = a.Account.DisplayId,
                   Type = a.Account.Type,
                   SortId = a.Account.SortId, IsHeader = a.Account.IsHeader
               })
                .ToList();


            // Each header's current and last-year balances are overwritten with sums over every
            // non-header row in the list.
            foreach (var header in profitAndLossList.Where(x=> x.IsHeader).OrderByDescending(x => x.SortId))
            {
                var detailList = profitAndLossList.Where(x => !x.IsHeader)
                    .ToList();
                header.CurrentYearBalance = detailList.Sum(x => x.CurrentYearBalance);
                header.LastYearBalance = detailList.Sum(x => x.LastYearBalance);
        }
            return profitAndLossList.ToList();
        }

        /// <summary>
        /// Returns rows that pair the selected-range balance with a budget and with the same range
        /// one year back. Each row also keeps the current opening balance.
        /// </summary>
        public IEnumerable<IRptProfitAndLossPercentSalesAnalysis> GetProfitAndLossPercentSalesAnalysisList
            (DateTime fromDate, DateTime toDate, Period13Options option)
        {
            DateTime fromDateCurrent = fromDate;
            DateTime toDateCurrent = toDate;
            DateTime fromDateLastYear = fromDate.AddYears(-1);
            DateTime toDateLastYear = toDate.AddYears(-1);
            // Budgets are requested for every option except This13Year, where includeBudget is
            // false.
            var accounts =
                GetPnLAccountsWithBudgets(fromDate, toDate, includeBudget: option != Period13Options.This13Year);
            var helper = new ReportAccountBalanceHelper(_companyFile);

            var summaryCurrent = helper.GetActivityForDetailAccount(fromDateCurrent, toDateCurrent, option, null, ProfitAndLossAccountTypes);
            var summaryLastYear = helper.GetActivityForDetailAccount(fromDateLastYear, toDateLastYear, option, null,
                ProfitAndLossAccountTypes);

            // The accounts here are budget wrappers, so after the first join the account id sits
            // at a.Account.Account.AccountId. The budget is read from the wrapper's MonthlyBudget.
            var profitAndLossList =  accounts.Join(summaryCurrent, (a => a.Account.AccountId), (b => b.AccountId),
                 (a, b) => new {Account = a, Summary =  b})
                 .Join(summaryLastYear, (a => a.Account.Account.AccountId), (b => b.AccountId),
                (a, b) => new RptProfitAndLossPercentSalesAnalysis
                {
                    SelectedPeriodBalance =  a.Summary.OpeningBalance+a.Summary.ChangeInBalance,
                    Budgeted = a.Account.MonthlyBudget,
                    LastYearBalance = b.OpeningBalance + b.ChangeInBalance,
                    Id = a.Account.Account.AccountId,
                    Name = a.Account.Account.Name,
                    DisplayId = a.Account.Account.DisplayId,
                    Type = a.Account.Account.Type,
                    SortId = a.Account.Account.SortId, IsHeader = a.Account.Account.IsHeader,
                    OpeningBalance = a.Summary.OpeningBalance,
                })
                .ToList();

            // Each header's selected balance, budget and last-year balance are replaced with sums
            // over every non-header row in the list. The list is then returned without copying.
            foreach (var header in profitAndLossList.Where(x => x.IsHeader).OrderByDescending(x => x.SortId))
            {
                var detailList = profitAndLossList.Where(x => !x.IsHeader)
                      .ToList();
                header.SelectedPeriodBalance = detailList.Sum(x => x.SelectedPeriodBalance);

                header.Budgeted = detailList.Sum(x => x.Budgeted);
                header.LastYearBalance = detailList.Sum(x => x.LastYearBalance);
            }
            return profitAndLossList;
        }
    }
}
