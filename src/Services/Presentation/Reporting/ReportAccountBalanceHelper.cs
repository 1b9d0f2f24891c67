using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules;
using VALNEVIK.Huxley.Services.Presentation.Helper;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Works out account balances and activity for the account reports from the account register
    /// (one row an account and calendar month, with the period 13 amounts apart) and the
    /// accounts' conversion opening balances. Amounts carry the account's natural sign: a debit
    /// balance of a debit account and a credit balance of a credit account are positive.
    /// The conversion opening balance stands in the month before the conversion date. A profit and
    /// loss account starts each fiscal year at zero; the company's current year earnings account
    /// carries the year's net profit, and its retained earnings account the net profit of the
    /// years before.
    /// </summary>
    public class ReportAccountBalanceHelper
    {
        private readonly ICompanyFile _companyFile;
        private readonly IAccountingProperties _accountingProperties;
        private readonly Lazy<(int CurrentEarnings, int RetainedEarnings)> _earningsAccountIds;

        public ReportAccountBalanceHelper(ICompanyFile companyFile)
        {
            _companyFile = companyFile;
            _accountingProperties = companyFile.AccountingProperties;
            _earningsAccountIds = new Lazy<(int, int)>(() =>
            {
                var settings = _companyFile.DefaultAccountSettingsService;
                return (settings.GetDefaultAccount(DefaultAccountSettingType.CurrentYearEarnings).AccountId.GetValueOrDefault(),
                        settings.GetDefaultAccount(DefaultAccountSettingType.RetainedEarnings).AccountId.GetValueOrDefault());
            });
        }

        #region Account types

        public static IEnumerable<AccountType> BalanceSheetAccounts()
        {
            return MappingRules.IsBalanceSheetMapAccount.Where(x => x.Value).Select(x => x.Key).ToList();
        }

        public static IEnumerable<AccountType> ProfitNLossAccounts()
        {
            return MappingRules.IsBalanceSheetMapAccount.Where(x => !x.Value).Select(x => x.Key).ToList();
        }

        public static bool IsBalanceSheetAccount(AccountType accountType)
        {
            return BalanceSheetAccounts().Contains(accountType);
        }

        /// <summary>
        /// True for the types whose balance normally stands on the credit side; the current year
        /// earnings count as equity.
        /// </summary>
        public static bool IsCredit(AccountType accountType)
        {
            return accountType == AccountType.CurrentEarning
                   || MappingRules.IsCreditMapAccount.GetValue(accountType, () => false, false);
        }

        #endregion

        #region Fiscal calendar

        /// <summary>
        /// The first day of a fiscal year, which is named by the calendar year it ends in: with
        /// June the last fiscal month, fiscal year 2024 starts on 1 July 2023.
        /// </summary>
        public static DateTime FirstDayOfFinancialYear(IAccountingProperties accountingProperties, int fiscalYear)
        {
            return new DateTime(fiscalYear - 1, accountingProperties.LastFiscalMonth, 1).AddMonths(1);
        }

        public DateTime FirstDayOfFinancialYear(int fiscalYear)
        {
            return FirstDayOfFinancialYear(_accountingProperties, fiscalYear);
        }

        /// <summary>The first day of the fiscal year that holds the date.</summary>
        public DateTime FirstDayOfFinancialYear(DateTime date)
        {
            return FirstDayOfFinancialYear(FiscalYearOf(date));
        }

        public DateTime FirstDayOfCurrentFiscalYear => FirstDayOfFinancialYear(_accountingProperties.CurrentFiscalYear);

        public DateTime FirstDayOfNextFiscalYear => FirstDayOfCurrentFiscalYear.AddYears(1);

        public DateTime FirstDayOfPreviousFiscalYear => FirstDayOfCurrentFiscalYear.AddYears(-1);

        public FiscalPeriod HelperFiscalPeriod => new FiscalPeriod(_accountingProperties);

        /// <summary>
        /// The fiscal year of the date and its period within the year (1 for the first month), or
        /// period 13 for an entry of the year-end adjustments period.
        /// </summary>
        public void GetFiscalPeriod(DateTime date, bool is13Period, out int fiscalYear, out int fiscalPeriod)
        {
            fiscalYear = FiscalYearOf(date);
            var start = FirstDayOfFinancialYear(fiscalYear);
            fiscalPeriod = is13Period ? 13 : (date.Year - start.Year) * 12 + date.Month - start.Month + 1;
        }

        private int FiscalYearOf(DateTime date)
        {
            return date.Month > _accountingProperties.LastFiscalMonth ? date.Year + 1 : date.Year;
        }

        private static int MonthKey(DateTime date)
        {
            return date.Year * 100 + date.Month;
        }

        /// <summary>The month that holds the conversion opening balances.</summary>
        private int PreConversionMonth => MonthKey(_accountingProperties.ConvertDate.AddMonths(-1));

        #endregion

        #region Earnings accounts

        public int CurrentEarningAccountId => _earningsAccountIds.Value.CurrentEarnings;

        public bool IsCurrentEarningAccount(int accountId)
        {
            return accountId != 0 && accountId == CurrentEarningAccountId;
        }

        /// <summary>The retained earnings account; 0 when none is set.</summary>
        public int RetainedEarningAccount => _earningsAccountIds.Value.RetainedEarnings;

        public bool IsRetainedEarningAccount(int accountId)
        {
            return accountId != 0 && accountId == _earningsAccountIds.Value.RetainedEarnings;
        }

        #endregion

        #region Balances

        /// <summary>
        /// Every account's balance as at the date: a balance sheet account's running balance, a
        /// profit and loss account's balance for its fiscal year to date, with the year's net
        /// profit on the current year earnings account and that of the years before on the
        /// retained earnings account. Header accounts come with a zero amount.
        /// </summary>
        public IReadOnlyList<AccountBalanceTotalSummary> GetAccountAsOfBalances(DateTime asAt, Period13Options option)
        {
            var data = Load();
            var balances = RawBalances(data, asAt, option);
            var yearStart = MonthKey(FirstDayOfFinancialYear(asAt));
            foreach (var balance in balances)
            {
                if (balance.BalanceType == AccountBalanceType.CurrentEarning)
                {
                    balance.Amount += NetProfit(data, yearStart, MonthKey(asAt), option);
                }
                else if (balance.BalanceType == AccountBalanceType.RetainedEarning)
                {
                    balance.Amount += NetProfit(data, int.MinValue, yearStart - 1, option);
                }

                balance.AmountForeign = balance.Amount;
            }

            return balances;
        }

        /// <summary>One account's balance as at the date, as GetAccountAsOfBalances gives it; null for an unknown account.</summary>
        public AccountBalanceTotalSummary GetBalance(int accountId, DateTime asAt, Period13Options option)
        {
            return GetAccountAsOfBalances(asAt, option).FirstOrDefault(b => b.Id == accountId);
        }

        /// <summary>
        /// Every account's own balance as at the date (period 13 included), without the net profit
        /// that the earnings accounts carry.
        /// </summary>
        public IReadOnlyList<AccountBalanceTotalSummary> GetActivityForDetailAccount(DateTime asAt)
        {
            return RawBalances(Load(), asAt, Period13Options.This12And13Year);
        }

        /// <summary>
        /// Each detail account of the given ids and types (null for all) with its own balance as
        /// at the date under the option, without the net profit that the earnings accounts carry.
        /// </summary>
        public IReadOnlyList<AccountBalanceTotalSummary> GetActivityForDetailAccount(DateTime asAt, Period13Options option,
            IEnumerable<int> accountIds, IEnumerable<AccountType> accountTypes)
        {
            var data = Load();
            var ids = accountIds?.ToList();
            var types = accountTypes?.ToList();
            var detailIds = data.Accounts.Where(a => !a.IsHeader).Select(a => a.RecordID).ToList();
            return RawBalances(data, asAt, option)
                .Where(b => detailIds.Contains(b.Id) && (ids == null || ids.Contains(b.Id)) && (types == null || types.Contains(b.AccountType)))
                .ToList();
        }

        /// <summary>
        /// The balances as at the date, as GetAccountAsOfBalances gives them, of the given accounts
        /// (all when null) of the given types (all when null).
        /// </summary>
        public IReadOnlyList<AccountBalanceTotalSummary> GetAccountBalances(DateTime asAt, Period13Options option,
            IEnumerable<int> accountIds, IEnumerable<AccountType> accountTypes)
        {
            var ids = accountIds?.ToList();
            var types = accountTypes?.ToList();
            return GetAccountAsOfBalances(asAt, option)
                .Where(b => (ids == null || ids.Contains(b.Id)) && (types == null || types.Contains(b.AccountType)))
                .ToList();
        }

        /// <summary>
        /// The journal lines posted to the account and dated between the two days (both included)
        /// whose transactions the option lets through.
        /// </summary>
        public IList<PFJournalLine> GetJournals(IEFFlatPresentationContext context, int accountId, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            var from = fromDate.Date;
            var to = toDate.Date.AddDays(1);
            IQueryable<PFJournalLine> lines = context.GetTable<PFJournalLine>();
            return lines.Where(l => l.AccountRecordId == accountId && l.JournalTransaction.DateOccurred >= from && l.JournalTransaction.DateOccurred < to)
                .Select(l => new { Line = l, l.JournalTransaction.Is13Period })
                .ToList()
                .Where(l => IsIncluded(l.Is13Period, option))
                .Select(l => l.Line)
                .ToList();
        }

        /// <summary>
        /// Whether an entry of the adjustments period (period 13), or an ordinary one, counts under
        /// the option.
        /// </summary>
        internal static bool IsIncluded(bool is13Period, Period13Options option)
        {
            switch (option)
            {
                case Period13Options.This13Year:
                case Period13Options.Only13th:
                    return is13Period;
                case Period13Options.AllPeriods:
                case Period13Options.Ignore13Period:
                case Period13Options.HideNext13ThPeriod:
                case Period13Options.Exclude13th:
                    return !is13Period;
                default:
                    return true;
            }
        }

        /// <summary>
        /// The net profit of the fiscal year up to the date, and with includePreviousYears also
        /// that of every year before.
        /// </summary>
        public decimal GetCurrentYearEarningsAsOfBalance(DateTime asAt, Period13Options option, bool includePreviousYears)
        {
            var data = Load();
            var from = includePreviousYears ? int.MinValue : MonthKey(FirstDayOfFinancialYear(asAt));
            return NetProfit(data, from, MonthKey(asAt), option);
        }

        /// <summary>
        /// Each detail account of the given types (and of the given ids, when there are any) with
        /// its opening balance and its activity between the two dates, both months included.
        /// </summary>
        public IReadOnlyList<AccountActivitySummary> GetActivityForDetailAccount(DateTime from, DateTime to, Period13Options option,
            IEnumerable<int> accountIds, IEnumerable<AccountType> accountTypes)
        {
            var data = Load();
            var types = accountTypes?.ToList();
            var ids = accountIds?.ToList();
            var fromKey = MonthKey(from);
            var toKey = MonthKey(to);
            var preConversion = PreConversionMonth;

            return data.Accounts
                .Where(a => !a.IsHeader
                            && (types == null || types.Contains((AccountType)a.AcctType))
                            && (ids == null || ids.Count == 0 || ids.Contains(a.RecordID)))
                .Select(a =>
                {
                    var isBalanceSheet = IsBalanceSheetAccount((AccountType)a.AcctType);
                    var conversionInRange = preConversion >= fromKey && preConversion <= toKey;
                    return new AccountActivitySummary
                    {
                        AccountId = a.RecordID,
                        OpeningBalance = isBalanceSheet
                            ? BalanceSheetBalance(data, a, fromKey - 1, option, preConversion)
                            : (conversionInRange ? a.ConversionOpeningBalance : decimal.Zero),
                        ChangeInBalance = Sum(data, a.RecordID, fromKey, toKey, option)
                                          + (isBalanceSheet && conversionInRange ? a.ConversionOpeningBalance : decimal.Zero),
                    };
                })
                .ToList();
        }

        /// <summary>
        /// For the trial balance: which accounts take their conversion opening balance, and which
        /// register rows count, as at the date. A balance sheet account counts every month up to
        /// the date; a profit and loss account only the months of the fiscal year up to it.
        /// </summary>
        public (Func<PAccount, bool> includeConversionOpeningBalance, Expression<Func<PAccountRegister, bool>> predicateRegister) GetTrialBalanceCreditPredicate(DateTime toDate)
        {
            var toKey = MonthKey(toDate);
            var yearStartKey = MonthKey(FirstDayOfFinancialYear(toDate));
            var preConversion = PreConversionMonth;
            var balanceSheetTypes = BalanceSheetAccounts().Select(t => (short)t).ToList();

            Func<PAccount, bool> includeConversionOpeningBalance = account =>
                balanceSheetTypes.Contains(account.AcctType)
                    ? preConversion <= toKey
                    : preConversion >= yearStartKey && preConversion <= toKey;

            Expression<Func<PAccountRegister, bool>> predicateRegister = register =>
                register.Year * 100 + register.Month <= toKey
                && (balanceSheetTypes.Contains(register.Account.AcctType) || register.Year * 100 + register.Month >= yearStartKey);

            return (includeConversionOpeningBalance, predicateRegister);
        }

        public TrialBalanceValue ConvertBalance(AccountType accountType, decimal balance)
        {
            return new TrialBalanceValue(IsCredit(accountType), balance);
        }

        /// <summary>
        /// A balance sheet account's balance at the end of each of the twelve periods of the fiscal
        /// year, and at the end of period 13 last.
        /// </summary>
        public decimal[] GetBalanceSheetMultiPeriodSpreadsheetBalance(PAccount account, IEnumerable<PAccountRegister> registers, int fiscalPeriod, int fiscalYear)
        {
            var balances = new decimal[13];
            var start = FirstDayOfFinancialYear(fiscalYear);
            var startKey = MonthKey(start);
            var preConversion = PreConversionMonth;
            var rows = registers.Where(r => r.AccountId == account.RecordID).ToList();

            var running = (preConversion < startKey ? account.ConversionOpeningBalance : decimal.Zero)
                          + rows.Where(r => r.Year * 100 + r.Month < startKey).Sum(r => r.Activity + r.Adjustment + r.Activity13Period + r.Adjustment13Period);
            var period13 = decimal.Zero;
            for (var i = 0; i < 12; i++)
            {
                var monthKey = MonthKey(start.AddMonths(i));
                if (monthKey == preConversion)
                {
                    running += account.ConversionOpeningBalance;
                }

                var month = rows.Where(r => r.Year * 100 + r.Month == monthKey).ToList();
                running += month.Sum(r => r.Activity + r.Adjustment);
                period13 += month.Sum(r => r.Activity13Period + r.Adjustment13Period);
                balances[i] = running;
            }

            balances[12] = running + period13;
            return balances;
        }

        /// <summary>
        /// The budgets of the twelve months from the first day given, month by month; period 13
        /// has no budget.
        /// </summary>
        public static decimal[] GetBudgetsArray(IEnumerable<PAccountBudget> budgets, DateTime from)
        {
            var list = budgets.ToList();
            var result = new decimal[13];
            for (var i = 0; i < 12; i++)
            {
                var month = from.AddMonths(i);
                result[i] = list.Where(b => b.Year == month.Year && b.Month == month.Month).Sum(b => b.Amount);
            }

            return result;
        }

        /// <summary>
        /// True for the account types (as stored in Account.AcctType) whose balance stands on the
        /// credit side.
        /// </summary>
        public static bool IsCreditAccount(short acctType)
        {
            return IsCredit((AccountType)acctType);
        }

        /// <summary>
        /// The balance as at the date, debits less credits, of each of the accounts given, headers
        /// included: a balance sheet account's running balance, a profit and loss account's
        /// balance for its fiscal year to that month; a header account holds the sum of the
        /// accounts under it. The option picks the ordinary and the period 13 amounts.
        /// </summary>
        public static IEnumerable<AccountBeginningBalance> GetAccountBeginningBalanceIncludeHeaders(IEFPresentationContext context, DateTime asAt, IQueryable<PAccount> accounts, Period13Options option)
        {
            IQueryable<PAccountingProperties> properties = context.GetTable<PAccountingProperties>();
            var settings = properties.OrderBy(p => p.RecordID).Select(p => new { p.LastFiscalMonth, p.ConvertDate }).FirstOrDefault();
            var lastFiscalMonth = settings?.LastFiscalMonth ?? 12;
            var preConversion = settings == null ? int.MinValue : MonthKey(settings.ConvertDate.AddMonths(-1));
            var toKey = MonthKey(asAt);
            var fiscalYear = asAt.Month > lastFiscalMonth ? asAt.Year + 1 : asAt.Year;
            var yearStart = MonthKey(new DateTime(fiscalYear - 1, lastFiscalMonth, 1).AddMonths(1));

            var list = accounts.Select(a => new { a.RecordID, a.AcctType, a.IsHeader, a.ParentPtr, a.ConversionOpeningBalance }).ToList();
            IQueryable<PAccountRegister> registers = context.GetTable<PAccountRegister>();
            var rows = registers.Where(r => r.Year * 100 + r.Month <= toKey).ToList().ToLookup(r => r.AccountId);

            var own = list.ToDictionary(a => a.RecordID, a =>
            {
                if (a.IsHeader)
                {
                    return decimal.Zero;
                }

                var fromKey = IsBalanceSheetAccount((AccountType)a.AcctType) ? int.MinValue : yearStart;
                var natural = (preConversion >= fromKey && preConversion <= toKey ? a.ConversionOpeningBalance : decimal.Zero)
                              + rows[a.RecordID].Where(r => r.Year * 100 + r.Month >= fromKey).Sum(r => Amount(r, option));
                return IsCreditAccount(a.AcctType) ? -natural : natural;
            });

            var children = list.Where(a => a.ParentPtr.HasValue).ToLookup(a => a.ParentPtr.Value, a => a.RecordID);
            decimal Total(int id) => own[id] + children[id].Sum(Total);

            return list.Select(a => new AccountBeginningBalance { RecordID = a.RecordID, AcctType = a.AcctType, BalanceAsAt = Total(a.RecordID), AsAt = asAt }).ToList();
        }

        #endregion

        #region Register reading

        private class Data
        {
            public IList<PAccount> Accounts;

            public ILookup<int, PAccountRegister> Registers;
        }

        private Data Load()
        {
            using (IEFPresentationContext context = DataContextFactory.GetEFContext(_companyFile))
            {
                IQueryable<PAccount> accounts = context.GetTable<PAccount>();
                IQueryable<PAccountRegister> registers = context.GetTable<PAccountRegister>();
                return new Data
                {
                    Accounts = accounts.ToList(),
                    Registers = registers.ToList().ToLookup(r => r.AccountId),
                };
            }
        }

        private static decimal Amount(PAccountRegister register, Period13Options option)
        {
            return (IsIncluded(false, option) ? register.Activity + register.Adjustment : decimal.Zero)
                   + (IsIncluded(true, option) ? register.Activity13Period + register.Adjustment13Period : decimal.Zero);
        }

        private static decimal Sum(Data data, int accountId, int fromKey, int toKey, Period13Options option)
        {
            return data.Registers[accountId]
                .Where(r => r.Year * 100 + r.Month >= fromKey && r.Year * 100 + r.Month <= toKey)
                .Sum(r => Amount(r, option));
        }

        private static decimal BalanceSheetBalance(Data data, PAccount account, int toKey, Period13Options option, int preConversion)
        {
            return (preConversion <= toKey ? account.ConversionOpeningBalance : decimal.Zero)
                   + Sum(data, account.RecordID, int.MinValue, toKey, option);
        }

        private decimal ProfitAndLossBalance(Data data, PAccount account, int fromKey, int toKey, Period13Options option)
        {
            var preConversion = PreConversionMonth;
            return (preConversion >= fromKey && preConversion <= toKey ? account.ConversionOpeningBalance : decimal.Zero)
                   + Sum(data, account.RecordID, fromKey, toKey, option);
        }

        /// <summary>Income less cost of sales and expenses between the two months.</summary>
        private decimal NetProfit(Data data, int fromKey, int toKey, Period13Options option)
        {
            return data.Accounts
                .Where(a => !a.IsHeader && !IsBalanceSheetAccount((AccountType)a.AcctType))
                .Sum(a => ProfitAndLossBalance(data, a, fromKey, toKey, option) * (IsCredit((AccountType)a.AcctType) ? 1 : -1));
        }

        private List<AccountBalanceTotalSummary> RawBalances(Data data, DateTime asAt, Period13Options option)
        {
            var toKey = MonthKey(asAt);
            var yearStart = MonthKey(FirstDayOfFinancialYear(asAt));
            var preConversion = PreConversionMonth;
            return data.Accounts.Select(a =>
            {
                var type = (AccountType)a.AcctType;
                var isBalanceSheet = IsBalanceSheetAccount(type);
                var balanceType = a.IsHeader ? AccountBalanceType.Header
                    : IsCurrentEarningAccount(a.RecordID) ? AccountBalanceType.CurrentEarning
                    : IsRetainedEarningAccount(a.RecordID) ? AccountBalanceType.RetainedEarning
                    : isBalanceSheet ? AccountBalanceType.BalanceSheet
                    : AccountBalanceType.ProfitNLoss;
                var amount = a.IsHeader ? decimal.Zero
                    : isBalanceSheet ? BalanceSheetBalance(data, a, toKey, option, preConversion)
                    : ProfitAndLossBalance(data, a, yearStart, toKey, option);
                return new AccountBalanceTotalSummary
                {
                    Id = a.RecordID,
                    AccountType = type,
                    BalanceType = balanceType,
                    IsForeignCurrency = a.ForeignCurrencyId.HasValue,
                    Amount = amount,
                    AmountForeign = amount,
                };
            }).ToList();
        }

        #endregion
    }
}
