/*
 * Builds the row sets for the trial balance and balance-sheet reports of one region. Each method
 * loads the region's accounts from UnitOfWork.PAccounts, loads balance summaries from
 * UnitOfWork.PAccountBalanceTotalsSummaries, and joins the two in memory on account RecordID equal
 * to summary Id. The trial balance splits each signed balance into a debit or a credit column. The
 * balance-sheet variants carry the chart hierarchy (level, parent, header and subtotal flags) plus
 * one or more amounts. Each method returns a LINQ query over already loaded lists, so the join and
 * projection run again every time the caller enumerates the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.PresentationDomain.Reporting;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        #region Trial balance
        /// <summary>
        /// Lists only visible, non-header accounts of the region. The left join means an account
        /// with no year-to-date summary still gets a row, with zero in its YTD columns.
        /// </summary>
        public async Task<IEnumerable<RptTrialBalance>> GetTrialBalanceData(int regionId)
        {
            // Excludes both heading account types and any account flagged IsHeader. The orderby
            // fixes the report's row order, because the later in-memory group join keeps the order
            // of this outer list.
            var accounts = await (from account in UnitOfWork.PAccounts
                                  where account.RegionId == regionId
                                     && account.AcctType != AccountType.ReportHeading
                                     && account.AcctType != AccountType.TransactionHeading
                                     && !account.IsHeader
                                     && account.IsVisible
                                  orderby account.ChartLevel, account.AcctType, account.ChartOrder, account.Identifier, account.AccountName
                                  select new
                                  {
                                      account.RecordID,
                                      account.AcctType,
                                      account.AccountName,
                                      account.Identifier,
                                      account.ConversionOpeningBalance,
                                      account.IsForeignCurrency,
                                      account.Balance
                                  }).ToListAsync();

            // Loads the summary rows for the current period to March. If one account had two
            // summaries here, the left join below would emit one trial-balance row per summary.
            List<AccountBalanceTotalSummary> ytdBalances = await (from ytdBalance in UnitOfWork.PAccountBalanceTotalsSummaries
                                                                                              .GetAccountBalancesWithInTimeframe(regionId, YearsOfPeriod.CurrentPeriod, MonthOfPeriod.March)
                                                                  select ytdBalance).ToListAsync();

            // A group join followed by DefaultIfEmpty acts as a left outer join. When an account
            // has no matching summary, ytd is null and YtdBalance falls back to zero.
            var query = from account in accounts
                        join tmpYtdBalance in ytdBalances on account.RecordID equals tmpYtdBalance.Id into tmpYtdBalances
                        from ytd in tmpYtdBalances.DefaultIfEmpty()
                        select new
                        {
                            Id = account.RecordID,
                            AccountType = (AccountType)account.AcctType,
                            account.AccountName,
                            account.Identifier,
                            account.IsForeignCurrency,
                            OpeningBalance = account.ConversionOpeningBalance,
                            account.Balance,
                            YtdBalance = ytd?.Amount ?? decimal.Zero
                        } into result
                        let resultBalance = (IsCreditAccount: ReportAccountBalanceHelper.IsCredit(result.AccountType), Amount: result.Balance)
                        let isCredit = resultBalance.IsCreditAccount ? resultBalance.Amount >= decimal.Zero : resultBalance.Amount < decimal.Zero
                        let isCreditYtd = ReportAccountBalanceHelper.IsCredit(result.AccountType) ? result.YtdBalance >= decimal.Zero : result.YtdBalance < decimal.Zero
                        select new RptTrialBalance
                        {
                            // For an account type where IsCredit is true, zero or a positive
                            // amount counts as a credit; for any other type, only a negative
                            // amount does. Exactly one of Credit and Debit gets the absolute
                            // value, and the other stays null. Example: a credit-type account with
                            // Balance -150 gets IsCredit false, Debit 150 and Credit null. The YTD
                            // pair follows the same rule on the summary amount, while Credit and
                            // Debit use the account's own Balance.
                            Id = result.Id,
                            AccountType = result.AccountType,
                            AccountName = result.AccountName,
                            Identifier = result.Identifier,
                            OpeningBalance = result.OpeningBalance,
                            IsCredit = isCredit,
                            Credit = (!isCredit ? null : (decimal?)Math.Abs(resultBalance.Amount)),
                            Debit = (isCredit ? null : (decimal?)Math.Abs(resultBalance.Amount)),
                            IsCreditYTD = isCreditYtd,
                            YTDCredit = (!isCreditYtd ? null : (decimal?)Math.Abs(result.YtdBalance)),
                            YTDDebit = (isCreditYtd ? null : (decimal?)Math.Abs(result.YtdBalance))
                        };

            return query;
        }
        #endregion
        #region Balance Sheet
        /// <summary>
        /// Keeps header, transaction-heading and invisible accounts and passes their flags through,
        /// so the caller can build the tree. Only ReportHeading accounts are dropped, and rows
        /// follow account.Order.
        /// </summary>
        public async Task<IEnumerable<RptBalanceSheet>> GetBalanceSheetData(int regionId)
        {
            List<PAccount> accounts = await (from account in UnitOfWork.PAccounts
                                                              .Include(x => x.AccountBankDetail)
                                             where account.RegionId == regionId &&
                                                   account.AcctType != AccountType.ReportHeading
                                             orderby account.Order
                                             select account).ToListAsync();

            // Ordering by Id and Level only affects the sequence among several summaries for the
            // same account. The join output is driven by the order of the accounts list.
            List<AccountBalanceTotalSummary> balances = await (from balance in UnitOfWork.PAccountBalanceTotalsSummaries
                                                                                          .GetAccountBalancesWithInTimeframe(regionId, YearsOfPeriod.CurrentPeriod, MonthOfPeriod.March)
                                                               orderby balance.Id, balance.Level
                                                               select balance).ToListAsync();

            // This is an inner join, so an account without a summary in this timeframe is left out
            // of the balance sheet. An account with several summaries appears once for each
            // summary.
            var query = from account in accounts
                        join balance in balances on account.RecordID equals balance.Id
                        select new RptBalanceSheet
                        {
                            Id = account.RecordID,
                            Identifier = account.Identifier,
                            AccountName = account.AccountName,
                            AccountType = (AccountType)account.AcctType,
                            SubType = (SubAccountType)account.SubAcctType,
                            Level = account.ChartLevel,
                            IsHeader = account.IsHeader,
                            IsVisible = account.IsVisible,
                            ParentId = account.ParentPtr,
                            ShowReportSubTotal = account.ReportSubtotal,
                            Balance = (balance ?? new AccountBalanceTotalSummary()).Amount,
                            Uid = account.UID
                        };

            return query;
        }

        /// <summary>
        /// Unlike GetBalanceSheetData, every account gets a row here, and the amounts come as a
        /// two-element Periods array rather than a single Balance.
        /// </summary>
        public async Task<IEnumerable<RptBalanceSheetMultiPeriodSpreadsheet>> GetBalanceSheetData_SpreadSheet(short regionId)
        {
            int regionIdOrigin = regionId;
            // Uses the same account filter and ordering as GetBalanceSheetData, but without
            // loading AccountBankDetail.
            List<PAccount> accounts = await (from account in UnitOfWork.PAccounts
                where account.RegionId == regionIdOrigin &&
                      account.AcctType != AccountType.ReportHeading
                orderby account.Order
                select account).ToListAsync();

            // Note: it treats the P&L balances.
            var task = await Task.Run( () =>
            {
                // Tags each summary row with index 0 when it is a PriorYear balance and 1
                // otherwise. For a ProfitNLoss row, the amount comes from the database scalar
                // function fnGLGetBalanceProfitNLoss for that row's BalanceDate and RegionId;
                // other rows use the stored Amount, and a row with a null Id gets zero. Sorting by
                // BalanceDate descending puts the newest entry first within each account.
                return (from p in UnitOfWork.PAccountBalanceTotalsSummaries
                        let indexInArray = ( p.BalanceType == AccountBalanceType.PriorYear? 0: 1 )
                        let amount        = (p.Id == null? decimal.Zero :
                                                 ( p.BalanceType == AccountBalanceType.ProfitNLoss ?
                                                           UnitOfWork.ExecuteFunctionScalar<decimal>("fnGLGetBalanceProfitNLoss", 0, p.BalanceDate, 0, p.RegionId)
                                                           : p.Amount
                                                 )
                                              )
             
                        let period        = Tuple.Create(p.BalanceDate, amount)
                        let periods       = Tuple.Create(indexInArray, period)
                        let grp           = new { Tuple = periods, p.Id, p.BalanceDate, p.RegionId, p.BalanceType }
                        orderby p.Id, p.Id, p.BalanceDate descending
                        select grp 
                        ).ToList();
            });

            // GroupBy keeps the source order inside each group, so each account's array stays
            // newest first. Because GroupBy yields distinct keys, ToDictionary cannot fail on a
            // duplicate key.
            Dictionary <int, Tuple<int, Tuple<DateTime, decimal>>[]> dicoRawBalances =
                task.GroupBy(a => a.Id, b => b.Tuple, (id, balances)
                    => new
                    {
                        Id = id,
                        RawBalance = balances.Select(p=> p),
                    })
                    .ToDictionary(k => k.Id, v => v.RawBalance.ToArray());

            // Returns [prior-year amount, current amount], or null when the account has no summary
            // rows at all. Example: entries ordered (1, 800), (0, 500), (1, 650) give [500, 800],
            // because FirstOrDefault takes the newest entry for each index.
            decimal[] GetPeriods(int accountId)
            {
                Tuple<int, Tuple<DateTime, decimal>>[] balances;
                // an account without any related balance has no periods.
                if (!dicoRawBalances.TryGetValue(accountId, out balances)) return null;

                // These constants must match the 0 and 1 assigned to indexInArray in the summary
                // query above.
                const int previousYearIndex = 0;
                const int currentYearIndex = 1;

                // It ensures to always assign previous year with index 0 and
                // current year with index 1.
                var previousYear =
                    balances.FirstOrDefault(x => x.Item1 == previousYearIndex);
                // If several non-prior-year rows exist, only the first one is used, which is the
                // most recently dated because of the descending sort.
                var currentYear =
                    balances.FirstOrDefault(x => x.Item1 == currentYearIndex);

                // A missing side becomes zero rather than null, so an account with only
                // current-year rows still gets a two-element array.
                decimal openingBalance = previousYear == null ? decimal.Zero : previousYear.Item2.Item2;
                decimal currentYearBalance = currentYear == null ? decimal.Zero : currentYear.Item2.Item2;

                return new[] { openingBalance, currentYearBalance };
            }

            // Periods is filled only for non-header accounts whose type IsBalanceSheetAccount
            // accepts. Every other row gets null, as does an account with no summaries.
            var query = from account in accounts 
                        select new RptBalanceSheetMultiPeriodSpreadsheet
                        {
                            Id = account.RecordID,
                            Identifier = account.Identifier,
                            AccountName = account.AccountName,
                            AccountType = (AccountType) account.AcctType,
                            SubType = (SubAccountType)account.SubAcctType,
                            Level = account.ChartLevel,
                            IsHeader = account.IsHeader,
                            IsVisible = account.IsVisible,
                            ParentId = (int?)account.ParentPtr,
                            ShowReportSubTotal = account.ReportSubtotal,
                            Periods = ReportAccountBalanceHelper.IsBalanceSheetAccount((AccountType)account.AcctType) && !account.IsHeader ? GetPeriods(account.RecordID) : null
                        };

            // GetPeriods runs only when the caller enumerates this query, reading the dictionary
            // captured above.
            return query;
        }

        #endregion
        #region BalanceSheet Multi Period Budget Spreadsheet
        

        /// <summary>
        /// All of the work runs synchronously inside Task.Run. The accounts list excludes both
        /// heading types but keeps header and invisible accounts.
        /// </summary>
        public Task<IEnumerable<RptBalanceSheetMultiPeriodBudgetSpreadsheet>> GetBalanceSheetMultiPeriodBudgetData(int regionId)
        {
            return Task.Run(() =>
            {
                List<PAccount> accounts = (from account in UnitOfWork.PAccounts
                                           where account.RegionId == regionId
                                              && account.AcctType != AccountType.ReportHeading
                                              && account.AcctType != AccountType.TransactionHeading
                                           orderby account.ChartLevel, account.AcctType, account.ChartOrder, account.Identifier, account.AccountName
                                           select account).ToList();

                // Passes the same period and month as the other reports, plus the extra arguments
                // 1 and 12, to GetAccountBalancesWithInTimeframe.
                List<AccountBalanceTotalSummary> balanceSummaries = UnitOfWork.PAccountBalanceTotalsSummaries
                    .GetAccountBalancesWithInTimeframe(regionId, YearsOfPeriod.CurrentPeriod, MonthOfPeriod.March, 1, 12)
                    .ToList();

                // Loads every budget row and matches it to accounts in memory by AccountId.
                List<PAccountBudget> budgets = UnitOfWork.PAccountBudgets.ToList();

                // Two left joins fan an account out to one row per budget. Grouping on the account
                // fields plus Amount folds them back together, because anonymous-type keys compare
                // by value. Example: one summary of 120 and three budgets give three joined rows,
                // one group and one output row with OpeningBalance 120. Two summaries with
                // different amounts would give two rows. Groups appear in order of their first
                // occurrence, so the chart order is kept.
                return from account in accounts
                       join tmpBalance in balanceSummaries on account.RecordID equals tmpBalance.Id into tmpBalances
                       from balances in tmpBalances.DefaultIfEmpty()
                       join tmpBudget in budgets on account.RecordID equals tmpBudget.AccountId into tmpBudgets
                       from budget in tmpBudgets.DefaultIfEmpty()
                       group budget by new
                       {
                           account.RecordID,
                           account.Identifier,
                           account.AccountName,
                           AcctType = (AccountType)account.AcctType,
                           SubAcctType = (SubAccountType)account.SubAcctType,
                           account.ChartLevel,
                           account.IsHeader,
                           account.IsVisible,
                           account.ParentPtr,
                           account.ReportSubtotal,
                           Amount = balances?.Amount ?? decimal.Zero
                       } into result
                       select new RptBalanceSheetMultiPeriodBudgetSpreadsheet
                       {
                           Id = result.Key.RecordID,
                           Identifier = result.Key.Identifier,
                           AccountName = result.Key.AccountName,
                           AccountType = result.Key.AcctType,
                           SubType = result.Key.SubAcctType,
                           Level = (int)result.Key.ChartLevel,
                           IsHeader = result.Key.IsHeader,
                           IsVisible = result.Key.IsVisible,
                           ParentId = result.Key.ParentPtr,
                           ShowReportSubTotal = result.Key.ReportSubtotal,
                           OpeningBalance = result.Key.Amount
                       };
            });
        }
        #endregion
        #region Balance Sheet Last Year Analysis
        /// <summary>
        /// Both summary sets end in March, one for the current period and one for the previous
        /// period. All of the work runs synchronously inside Task.Run.
        /// </summary>
        public Task<IEnumerable<RptBalanceSheetLastYearAnalysis>> GetBalanceSheetLastYearAnalysisData(int regionId)
        {
            return Task.Run(() =>
            {
                List<PAccount> accounts = (from account in UnitOfWork.PAccounts
                                           where account.RegionId == regionId
                                              && account.AcctType != AccountType.ReportHeading
                                           orderby account.Order
                                           select account).ToList();

                List<AccountBalanceTotalSummary> thisYearBalances = UnitOfWork.PAccountBalanceTotalsSummaries
                    .GetAccountBalancesWithInTimeframe(regionId, YearsOfPeriod.CurrentPeriod, MonthOfPeriod.March)
                    .ToList();

                List<AccountBalanceTotalSummary> lastYearBalances = UnitOfWork.PAccountBalanceTotalsSummaries
                    .GetAccountBalancesWithInTimeframe(regionId, YearsOfPeriod.PreviousPeriod, MonthOfPeriod.March)
                    .ToList();

                // Both joins are inner joins, so an account appears only if it has a summary in
                // both periods. Multiple summaries in either period multiply its rows.
                return from account in accounts
                       join thisYearBalance in thisYearBalances on account.RecordID equals thisYearBalance.Id
                       join lastYearBalance in lastYearBalances on account.RecordID equals lastYearBalance.Id
                       select new RptBalanceSheetLastYearAnalysis
                       {
                           // Each AmountValue pairs a summary's base and foreign amounts with the
                           // account's ForeignCurrencyId. The same currency id is used for both
                           // years.
                           Id = account.RecordID,
                           Identifier = account.Identifier,
                           AccountName = account.AccountName,
                           AccountType = (AccountType)account.AcctType,
                           SubType = (SubAccountType)account.SubAcctType,
                           Level = account.ChartLevel,
                           IsHeader = account.IsHeader,
                           IsVisible = account.IsVisible,
                           ParentId = account.ParentPtr,
                           ShowReportSubTotal = account.ReportSubtotal,
                           ThisYearBalance = new AmountValue(thisYearBalance.Amount, thisYearBalance.AmountForeign, account.ForeignCurrencyId),
                           LastYearBalance = new AmountValue(lastYearBalance.Amount, lastYearBalance.AmountForeign, account.ForeignCurrencyId)
                       };
            });
        }
        #endregion
    }
}
