/*
 * Builds a balance sheet comparison of each balance-sheet account's closing balance at the month
 * end of asAt against the same month end a year earlier. Both balance sets come from
 * ReportAccountBalanceHelper with the same period13Option and are joined to account rows loaded
 * from the EF context. Header rows then get the sums of their direct children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        public IEnumerable<IRptBalanceSheetLastYearAnalysis> GetBalanceSheetLastYearAnalysis(DateTime asAt, Period13Options period13Option)
        {
            var helper = new ReportAccountBalanceHelper(_companyFile);

            var endingMonth = DateUtility.GetMonthEnd(asAt);
            var thisYearBalance = helper.GetAccountAsOfBalances(endingMonth, period13Option).Select(b => new { AccountId = b.Id, ClosingBalance = new AmountValue(b.Amount) }).ToList();

            // Shifting asAt back one year before taking the month end keeps the comparison on the
            // same calendar month.
            var lastYearEndingMonth = DateUtility.GetMonthEnd(asAt.AddYears(-1));
            var lastYearBalance = helper.GetAccountAsOfBalances(lastYearEndingMonth, period13Option).Select(b => new { AccountId = b.Id, ClosingBalance = new AmountValue(b.Amount) }).ToList();


            using (var ctx = CreateEFDataContext())
            {
                // The query runs at the first ToList, so LastYearAccount.From maps rows already
                // loaded in memory.
                var allAccounts = ctx.GetTable<VALNEVIK.Huxley.Presentation.Entities.EF.PAccount>()
                    .Where(_ => BalanceSheetAccountTypeNumbers.Contains(_.AcctType))
                    .ToList().Select(LastYearAccount.From).ToList();


                // Both joins are inner joins, so an account missing from either year's balances is
                // dropped from the report. SortBy pads to two digits, so AcctType 3 and Dsply 7
                // give "03-07".
                var dataSource = allAccounts
                .Join(thisYearBalance,
                    l1 => l1.AcctId,
                    l2 => l2.AccountId,
                    (l1, l2) => new { l1, l2 })
                .Join(lastYearBalance,
                    rs => rs.l1.AcctId,
                    l2 => l2.AccountId,
                    (rs, r2) => new RptBalanceSheetLastYearAnalysis()
                {
                    AcctId = rs.l1.AcctId,
                    Name = rs.l1.Name,
                    DisplayID = rs.l1.DisplayId,
                    ParentAccount = new ParentAccount() { AcctId = rs.l1.ParentAcctId },
                    IsHeader = rs.l1.IsHeader,
                    Indenting = rs.l1.Indenting,
                    Level = rs.l1.Lvl,
                    Position = rs.l1.Dsply,
                    SortBy = string.Format("{0:00}-{1:00}", rs.l1.AcctType, rs.l1.Dsply),

                    ThisYearBalance = rs.l2.ClosingBalance,
                    LastYearBalance = r2.ClosingBalance

                })
                .ToList();


                // Headers with the highest Level are totalled first, so a parent that sums a child
                // header gets that child's rolled-up total. A header with no children gets zero.
                foreach (var header in dataSource.Where(_ => _.IsHeader).OrderByDescending(_ => _.Level))
                {
                    var children = dataSource.Where(r => r.ParentAccount.AcctId == header.AcctId).ToList();
                    var totalTY = children.Sum(_ => _.ThisYearBalance.ValueInLocalCurrency);
                    var totalLY = children.Sum(_ => _.LastYearBalance.ValueInLocalCurrency);
                    header.ThisYearBalance = new AmountValue(totalTY);
                    header.LastYearBalance = new AmountValue(totalLY);
                }
                // The list is fully built before the context is disposed, so returning it here
                // needs no further database access.
                return dataSource;
            }

        }
    }
}
