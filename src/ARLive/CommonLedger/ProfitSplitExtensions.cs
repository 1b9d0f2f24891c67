/*
 * Shifts partners' shares of a company's earnings between account rows that a report has already
 * built, changing their balances in place. Each public overload only tells the shared Apply how to
 * read a row's account id and balance and how to write the balance back. Apply sizes each
 * allocation with Share and moves it with Move, first out of the current year earnings row, then
 * optionally out of retained earnings using PreviousYearProfit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.ARLive.CommonLedger.Utility;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;

namespace VALNEVIK.ARLive.CommonLedger
{
    /// <summary>
    /// Spreads the earnings of a company file that splits its profit (a partnership or a trust)
    /// over the partners' earnings accounts, in lists of accounts that a report has built.
    /// </summary>
    public static class ProfitSplitExtensions
    {
        public static void ApplyProfitSplit(this IList<AccountsSummary> accounts, ICompanyFile companyFile, decimal? profit = null, DateTime? balanceAsAt = null, ProfitSplitOptions options = ProfitSplitOptions.OnlyCurrentYear)
        {
            Apply(accounts, companyFile, a => a.Id, a => a.CurrentBalance, (a, v) => a.CurrentBalance = v, profit, balanceAsAt, options);
        }

        public static void ApplyProfitSplit(this IList<RptAccountSummary> accounts, ICompanyFile companyFile, decimal? profit = null, DateTime? balanceAsAt = null, ProfitSplitOptions options = ProfitSplitOptions.OnlyCurrentYear)
        {
            Apply(accounts, companyFile, a => a.Id, a => a.CurrentBalance, (a, v) => a.CurrentBalance = v, profit, balanceAsAt, options);
        }

        public static void ApplyProfitSplit(this IList<RptBalanceSheet> accounts, ICompanyFile companyFile, decimal? profit = null, DateTime? balanceAsAt = null, ProfitSplitOptions options = ProfitSplitOptions.OnlyCurrentYear)
        {
            Apply(accounts, companyFile, a => a.Id, a => a.Balance, (a, v) => a.Balance = v, profit, balanceAsAt, options);
        }

        /// <summary>
        /// Export rows are keyed by AccountRecordId, and the allocations' account ids are matched
        /// against that field.
        /// </summary>
        public static void ApplyProfitSplit(this IList<VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export.IAccountDetails> accounts, ICompanyFile companyFile, decimal? profit = null, DateTime? balanceAsAt = null, ProfitSplitOptions options = ProfitSplitOptions.OnlyCurrentYear)
        {
            Apply(accounts, companyFile, a => a.AccountRecordId, a => a.CurrentBalance, (a, v) => a.CurrentBalance = v, profit, balanceAsAt, options);
        }

        /// <summary>
        /// Takes the profit (by default the balance of the company's current year earnings
        /// account in the list) and moves each allocation's share of it, a percentage or a fixed
        /// amount, into the allocation's current earnings account. With the previous year brought
        /// forward, the previous year's split moves its shares of that year's profit out of the
        /// company's retained earnings into the allocations' retained earnings accounts. A year
        /// without a profit split leaves the list as it is.
        /// </summary>
        private static void Apply<T>(IList<T> accounts, ICompanyFile companyFile, Func<T, int> id, Func<T, decimal> balance, Action<T, decimal> setBalance,
            decimal? profit, DateTime? balanceAsAt, ProfitSplitOptions options)
        {
            // A null or empty list returns before any settings are read or a data context is
            // opened.
            if (accounts == null || accounts.Count == 0)
            {
                return;
            }

            var properties = companyFile.AccountingProperties;
            var asAt = balanceAsAt ?? DateTime.Now;
            // A month after LastFiscalMonth starts the next fiscal year: with LastFiscalMonth 6,
            // August of year Y gives Y+1 and March of year Y gives Y.
            var fiscalYear = asAt.Month > properties.LastFiscalMonth ? asAt.Year + 1 : asAt.Year;
            var settings = companyFile.DefaultAccountSettingsService;
            // AccountId is null when no default account is set, and the steps below then skip that
            // account.
            var currentEarningsId = settings.GetDefaultAccount(DefaultAccountSettingType.CurrentYearEarnings).AccountId;
            var retainedEarningsId = settings.GetDefaultAccount(DefaultAccountSettingType.RetainedEarnings).AccountId;
            // If rows share an account id, only the first of them is read or changed.
            var byId = accounts.GroupBy(id).ToDictionary(g => g.Key, g => g.First());

            using (var context = DataContextFactory.GetEFContext(companyFile))
            {
                IQueryable<PProfitSplitAllocation> allocations = context.GetTable<PProfitSplitAllocation>();
                // Both years' allocations are loaded in one query and filtered by year in memory
                // below.
                var splits = allocations
                    .Where(a => a.ProfitSplit.FiscalYear == fiscalYear || a.ProfitSplit.FiscalYear == fiscalYear - 1)
                    .Select(a => new { a.ProfitSplit.FiscalYear, a.LineNumber, a.AllocationType, a.AllocationValue, a.CurrentEarningsAccountRecordId, a.RetainedEarningsAccountRecordId })
                    .ToList();

                if (currentEarningsId.HasValue && byId.TryGetValue(currentEarningsId.Value, out var currentEarnings))
                {
                    // The base is read once before any move, so each percentage is of the full
                    // profit: 1000 with two 50% lines moves 500 to each and leaves the earnings
                    // row at 0.
                    var currentProfit = profit ?? balance(currentEarnings);
                    foreach (var split in splits.Where(s => s.FiscalYear == fiscalYear).OrderBy(s => s.LineNumber))
                    {
                        Move(byId, currentEarnings, split.CurrentEarningsAccountRecordId, Share(currentProfit, split.AllocationType, split.AllocationValue), balance, setBalance);
                    }
                }

                // Retained earnings are split only when asked for, and only when that account is
                // set and among the rows.
                if (options == ProfitSplitOptions.CurrentYearPlusPreviousBfwd && retainedEarningsId.HasValue && byId.TryGetValue(retainedEarningsId.Value, out var retainedEarnings))
                {
                    var previous = splits.Where(s => s.FiscalYear == fiscalYear - 1).OrderBy(s => s.LineNumber).ToList();
                    // With no previous-year allocations, the register query for that year's profit
                    // is not run.
                    if (previous.Count > 0)
                    {
                        var previousProfit = PreviousYearProfit(context, properties, fiscalYear - 1);
                        foreach (var split in previous)
                        {
                            Move(byId, retainedEarnings, split.RetainedEarningsAccountRecordId, Share(previousProfit, split.AllocationType, split.AllocationValue), balance, setBalance);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Percentages are rounded to cents with halves away from zero: 1000.05 at 50% is 500.025,
        /// giving 500.03. Any other type returns the value as a fixed amount, whatever the profit.
        /// </summary>
        private static decimal Share(decimal profit, int allocationType, decimal allocationValue)
        {
            return (AllocationType)allocationType == AllocationType.Percentage
                ? decimal.Round(profit * allocationValue / 100m, 2, MidpointRounding.AwayFromZero)
                : allocationValue;
        }

        private static void Move<T>(IDictionary<int, T> byId, T from, int? toId, decimal share, Func<T, decimal> balance, Action<T, decimal> setBalance)
        {
            // Nothing moves when the allocation has no account, its account has no row in the
            // list, or that row is the source row itself.
            if (!toId.HasValue || !byId.TryGetValue(toId.Value, out var to) || ReferenceEquals(to, from))
            {
                return;
            }

            // The source loses exactly what the target gains, so the rows' total stays the same.
            setBalance(from, balance(from) - share);
            setBalance(to, balance(to) + share);
        }

        /// <summary>
        /// The net profit of a fiscal year from the account register: income less costs and
        /// expenses, period 13 included.
        /// </summary>
        private static decimal PreviousYearProfit(Huxley.Presentation.API.IEFPresentationContext context, IAccountingProperties properties, int fiscalYear)
        {
            // With LastFiscalMonth 6, fiscal year Y runs from July of Y-1 through June of Y; with
            // LastFiscalMonth 12 it is calendar year Y.
            var start = new DateTime(fiscalYear - 1, properties.LastFiscalMonth, 1).AddMonths(1);
            var end = start.AddYears(1).AddDays(-1);
            // Packing year*100+month keeps July of Y-1, (Y-1)*100+7, below June of Y, Y*100+6,
            // across the year boundary.
            var from = start.Year * 100 + start.Month;
            var to = end.Year * 100 + end.Month;
            IQueryable<PAccountRegister> registers = context.GetTable<PAccountRegister>();
            // Only account types at or above Income's value are kept, and period 13 activity and
            // adjustments are included.
            var rows = registers
                .Where(r => r.Year * 100 + r.Month >= from && r.Year * 100 + r.Month <= to && r.Account.AcctType >= (short)AccountType.Income)
                .Select(r => new { r.Account.AcctType, Amount = r.Activity + r.Adjustment + r.Activity13Period + r.Adjustment13Period })
                .ToList();
            // Income and other income add and every other kept type subtracts: income of 10000
            // with other rows of 4000 and 3000 gives 3000.
            return rows.Sum(r => r.AcctType == (short)AccountType.Income || r.AcctType == (short)AccountType.OtherIncome ? r.Amount : -r.Amount);
        }
    }
}
