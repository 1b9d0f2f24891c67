using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Works out account balances and activity for the reports from the journal lines posted to
    /// the accounts. Amounts carry the account's natural sign: a debit balance of a debit account
    /// and a credit balance of a credit account are positive.
    /// </summary>
    public class ReportAccountBalanceHelper
    {
        private readonly ICompanyFile _companyFile;

        public ReportAccountBalanceHelper(ICompanyFile companyFile)
        {
            _companyFile = companyFile;
        }

        public static IEnumerable<AccountType> BalanceSheetAccounts()
        {
            return MappingRules.IsBalanceSheetMapAccount.Where(x => x.Value).Select(x => x.Key);
        }

        public static IEnumerable<AccountType> ProfitNLossAccounts()
        {
            return MappingRules.IsBalanceSheetMapAccount.Where(x => !x.Value).Select(x => x.Key);
        }

        /// <summary>True for the types whose balance normally stands on the credit side.</summary>
        public static bool IsCredit(AccountType accountType)
        {
            return MappingRules.IsCreditMapAccount.TryGetValue(accountType, out var isCredit) && isCredit;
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
                    return is13Period;
                case Period13Options.AllPeriods:
                case Period13Options.Ignore13Period:
                case Period13Options.HideNext13ThPeriod:
                    return !is13Period;
                default:
                    return true;
            }
        }

        /// <summary>The current year earnings account; 0 when none is set.</summary>
        public int CurrentEarningAccountId => GetDefaultAccountId(DefaultAccountSettingType.CurrentYearEarnings);

        /// <summary>The retained earnings account; 0 when none is set.</summary>
        public int RetainedEarningAccount => GetDefaultAccountId(DefaultAccountSettingType.RetainedEarnings);

        /// <summary>
        /// Each detail account of the given ids and types (null for all) with the movement of its
        /// balance between the two dates, both days included.
        /// </summary>
        public IEnumerable<AccountBalanceTotalSummary> GetActivityForDetailAccount(DateTime from, DateTime to, Period13Options option,
            IEnumerable<int> accountIds, IEnumerable<AccountType> accountTypes)
        {
            return Balances(from.Date, to.Date.AddDays(1), option, accountIds, accountTypes);
        }

        /// <summary>
        /// Each detail account of the given ids and types (null for all) with its balance as at
        /// the date: every entry up to and including it.
        /// </summary>
        public IEnumerable<AccountBalanceTotalSummary> GetActivityForDetailAccount(DateTime asAt, Period13Options option,
            IEnumerable<int> accountIds, IEnumerable<AccountType> accountTypes)
        {
            return Balances(DateTime.MinValue, asAt.Date.AddDays(1), option, accountIds, accountTypes);
        }

        /// <summary>The balances as at the date of the given accounts (all when null) of the given types.</summary>
        public IEnumerable<AccountBalanceTotalSummary> GetAccountBalances(DateTime asAt, Period13Options option,
            IEnumerable<int> accountIds, IEnumerable<AccountType> accountTypes)
        {
            return GetActivityForDetailAccount(asAt, option, accountIds, accountTypes);
        }

        /// <summary>The journal lines posted to the account and dated between the two days, both included.</summary>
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

        private int GetDefaultAccountId(DefaultAccountSettingType settingType)
        {
            return _companyFile.DefaultAccountSettingsService.GetDefaultAccount(settingType).AccountId.GetValueOrDefault();
        }

        private IEnumerable<AccountBalanceTotalSummary> Balances(DateTime from, DateTime toExclusive, Period13Options option,
            IEnumerable<int> accountIds, IEnumerable<AccountType> accountTypes)
        {
            var ids = accountIds?.ToList();
            var types = accountTypes?.Select(t => (short)t).ToList();
            using (var context = DataContextFactory.GetEFFlatContext(_companyFile))
            {
                IQueryable<PFAccount> accounts = context.GetTable<PFAccount>();
                var detailAccounts = accounts.Where(a => !a.IsHeader)
                    .Select(a => new { a.RecordID, a.AcctType })
                    .ToList()
                    .Where(a => (ids == null || ids.Contains(a.RecordID)) && (types == null || types.Contains(a.AcctType)))
                    .ToList();

                IQueryable<PFJournalLine> lines = context.GetTable<PFJournalLine>();
                var sums = lines.Where(l => l.AccountRecordId != null && l.JournalTransaction.DateOccurred >= from && l.JournalTransaction.DateOccurred < toExclusive)
                    .Select(l => new { AccountId = l.AccountRecordId.Value, l.IsCredit, l.Amount, l.AmountForeign, l.JournalTransaction.Is13Period })
                    .ToList()
                    .Where(l => IsIncluded(l.Is13Period, option))
                    .GroupBy(l => l.AccountId)
                    .ToDictionary(g => g.Key, g => (Amount: g.Sum(l => l.IsCredit ? -l.Amount : l.Amount), AmountForeign: g.Sum(l => l.IsCredit ? -l.AmountForeign : l.AmountForeign)));

                return detailAccounts.Select(a =>
                {
                    var accountType = (AccountType)a.AcctType;
                    var sign = IsCredit(accountType) ? -1 : 1;
                    sums.TryGetValue(a.RecordID, out var sum);
                    return new AccountBalanceTotalSummary
                    {
                        Id = a.RecordID,
                        AccountType = accountType,
                        BalanceType = MappingRules.IsBalanceSheetMapAccount.TryGetValue(accountType, out var isBalanceSheet) && isBalanceSheet
                            ? AccountBalanceType.BalanceSheet
                            : AccountBalanceType.ProfitNLoss,
                        Amount = sign * sum.Amount,
                        AmountForeign = sign * sum.AmountForeign
                    };
                }).ToList();
            }
        }
    }
}
