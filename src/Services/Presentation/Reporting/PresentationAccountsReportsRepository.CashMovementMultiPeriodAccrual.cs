/*
 * Builds a profit-and-loss style spreadsheet with one row per account and one column per month
 * from dateFrom to dateTo. Journal lines are joined to their transactions, filtered by date and by
 * the period-13 option, given a sign, and summed per account and calendar month. Those monthly
 * totals, the account list and the period dates are then passed to CreateMultiPeriodRow for each
 * account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        public IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> GetCashMovementMultiPeriodAccrualList(DateTime dateFrom, DateTime dateTo, Period13Options p13Option)
        {
            using (IEFFlatPresentationContext context = this.CreateEFFlatDataContext())
            {
                // This is lazy and unbounded until TakeWhile ends it. For example, dateFrom 15 Jan
                // and dateTo 20 Mar give 15 Jan, 15 Feb and 15 Mar. AddMonths clamps the day, so
                // 31 Jan is followed by the last day of February.
                var periods = Enumerable.Range(0, int.MaxValue)
                    .Select(i => dateFrom.AddMonths(i))
                    .TakeWhile(d => d <= dateTo);

                var accounts = context.GetTable<PFAccount>()
                    .Select(acc => new
                    {
                        acc.UID,
                        acc.RecordID,
                        acc.Identifier,
                        acc.AccountName,
                        acc.AcctType,
                        acc.SubAcctType,
                        acc.IsHeader,
                        acc.IsVisible,
                        acc.ParentPtr,
                        acc.ReportSubtotal,
                        acc.ChartLevel
                    })
                    .ToList();

                var journalLines = context.GetTable<PFJournalLine>();
                var journalTransactions = context.GetTable<PFJournalTransaction>();

                // This13Year keeps only period-13 transactions, AllPeriods excludes them, and
                // This12And13Year keeps both. Any other option value matches no transaction.
                var account = from jl in journalLines
                              join jt in journalTransactions
                                  on jl.JournalTransactionRecordId equals jt.RecordID
                              where jt.DateOccurred >= dateFrom
                                    && jt.DateOccurred <= dateTo
                                    && ((p13Option == Period13Options.This13Year && jt.Is13Period)
                                        || (p13Option == Period13Options.AllPeriods && !jt.Is13Period)
                                        || p13Option == Period13Options.This12And13Year)
                              select new
                              {
                                  // Credits keep their amount and debits are negated, so a debit
                                  // of 100 contributes -100 to the monthly total.
                                  jl.AccountRecordId,
                                  DateOccurred = jt.DateOccurred.Value,
                                  Amount = jl.IsCredit ? jl.Amount : (jl.Amount * -1),
                                  UnitCount = jl.UnitCount
                              };

                // Grouping by calendar year and month gives one total per account per month.
                // ToList runs the query while the context is still open.
                var accJournals = account
                    .GroupBy(jl => new { jl.AccountRecordId, jl.DateOccurred.Year, jl.DateOccurred.Month })
                    .Select(g =>
                        new
                        {
                            AccountId = g.Key.AccountRecordId,
                            g.Key.Year,
                            g.Key.Month,
                            Amount = g.Sum(x => x.Amount),
                            UnitCount = g.Sum(x => x.UnitCount)
                        }).ToList();

                // ToList builds every row before the using block disposes the context.
                var accounts2 = accounts.Select(acc => this.CreateMultiPeriodRow(acc, periods, accJournals)).ToList();


                return accounts2;
            }
        }
    }
}
