/*
 * Loads the profit-and-loss accounts and left-joins each one to its budget rows whose year and
 * month fall inside a date range. It then groups by the account columns so each account yields a
 * single row with its budget amounts summed. The query is built on a data context created here and
 * uses the class's ProfitAndLossAccountTypeNumbers set to pick the account types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        private IEnumerable<AccountWithBudget> GetPnLAccountsWithBudgets(
            DateTime fromDate, DateTime toDate, bool includeBudget = true)
        {
            // The context is disposed when the method returns, so the query must be fully executed
            // by the ToList call before that happens.
            using var dataContext = CreateEFDataContext();

            var accounts = dataContext.GetTable<PAccount>()
                .Where(account => ProfitAndLossAccountTypeNumbers.Contains((int)account.AcctType));
            var budgets = dataContext.GetTable<PAccountBudget>();

            return (from account in accounts
                   join tmpBudget in budgets
                       on new { account.RecordID, AfterFrom = true, BeforeTo = true, Include = true }
                       equals new
                       {
                           // Year and month are packed as year times 100 plus month, so a December
                           // key always sorts below the next January key; both range ends are
                           // inclusive and the day is ignored.
                           RecordID = tmpBudget.AccountId,
                           AfterFrom = tmpBudget.Year * 100 + tmpBudget.Month >= fromDate.Year * 100 + fromDate.Month,
                           BeforeTo = tmpBudget.Year * 100 + tmpBudget.Month <= toDate.Year * 100 + toDate.Month,
                           Include = includeBudget
                       }
                       into tmpBudgets
                   from budget in tmpBudgets.DefaultIfEmpty()
                   select new
                   {
                       account.RecordID,
                       account.Identifier,
                       account.AccountName,
                       account.AcctType,
                       account.SubAcctType,
                       account.ChartLevel,
                       account.IsHeader,
                       account.IsVisible,
                       account.ParentPtr,
                       account.ReportSubtotal,
                       budget.Amount
                   }
				into flat
                group flat by new
                {
                    // Every selected account column is part of the key, so each account forms one
                    // group of its joined budget rows.
                    flat.RecordID,
                    flat.Identifier,
                    flat.AccountName,
                    flat.AcctType,
                    flat.SubAcctType,
                    flat.ChartLevel,
                    flat.IsHeader,
                    flat.IsVisible,
                    flat.ParentPtr,
                    flat.ReportSubtotal
                }
                into g
                select new AccountWithBudget
                {
                    // MonthlyBudget is the total of Amount over all matched months in the range,
                    // not a single month's figure.
                    RecordID = g.Key.RecordID,
                    Identifier = g.Key.Identifier,
                    AccountName = g.Key.AccountName,
                    AcctType = g.Key.AcctType,
                    SubAcctType = g.Key.SubAcctType,
                    ChartLevel = g.Key.ChartLevel,
                    IsHeader = g.Key.IsHeader,
                    IsVisible = g.Key.IsVisible,
                    ParentPtr = g.Key.ParentPtr,
                    ReportSubtotal = g.Key.ReportSubtotal,
                    MonthlyBudget = g.Sum(s => s.Amount)
                }
            ).ToList();
        }
    }
}
