/*
 * Reads account rows from a company file's presentation data and turns them into summary objects.
 * Each public query opens its own EF context from the company file and filters accounts either by
 * a single type, by the profit-and-loss types or by the balance-sheet types. It then hands the
 * query to a shared builder that orders the rows, left-joins them to the company default-account
 * table to flag linked accounts, materialises the list and applies a profit split. The wizard
 * query projects a different field set with no join or split. Every result is turned into a list
 * inside the using block, so rows are read before the context is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.ARLive.CommonLedger;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Utilities.Collections;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public class PresentationAccountsRepository
    {
        /// <summary>
        /// The company file is kept for opening each data context and for the profit split applied
        /// in BuildSummaryAccounts.
        /// </summary>
        internal PresentationAccountsRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        /// <summary>
        /// The list is complete before the context is disposed, because BuildSummaryAccounts calls
        /// ToList.
        /// </summary>
        public IEnumerable<IAccountsSummary> GetAccountsSummary(AccountType type)
        {
            using (var dataContext = CreateEFDataContext())
            {
                return BuildSummaryAccounts(dataContext, GetAccountByType(dataContext, type));
            }
        }

        /// <summary>
        /// A type whose numeric value is 0 makes the second clause true for every row, so all
        /// accounts are returned. Any other type matches only accounts whose AcctType equals that
        /// value.
        /// </summary>
        private static IQueryable<PAccount> GetAccountByType(IEFPresentationContext dataContext, AccountType type)
        {
            return dataContext.GetTable<PAccount>().Where(account => account.AcctType == (short)type || (int)type == 0);
        }

        public IEnumerable<IAccountsSummary> GetProfitAndLossAccountsSummary()
        {
            using (var dataContext = CreateEFDataContext())
            {
                return BuildSummaryAccounts(dataContext, GetProfitAndLossAccounts(dataContext));
            }
        }

        /// <summary>
        /// Selects the five income, cost-of-sales and expense types that feed a profit-and-loss
        /// view.
        /// </summary>
        private static IQueryable<PAccount> GetProfitAndLossAccounts(IEFPresentationContext dataContext)
        {
            return dataContext.GetTable<PAccount>().Where(account =>
                    account.AcctType == (short)AccountType.Income
                 || account.AcctType == (short)AccountType.OtherIncome
                 || account.AcctType == (short)AccountType.Expense
                 || account.AcctType == (short)AccountType.CostOfSales
                 || account.AcctType == (short)AccountType.OtherExpense
                    );
        }

        public IEnumerable<IAccountsSummary> GetBalanceSheetAccountsSummary()
        {
            using (var dataContext = CreateEFDataContext())
            {
                return BuildSummaryAccounts(dataContext, GetBalanceSheetAccounts(dataContext));
            }
        }

        /// <summary>
        /// Selects the asset, liability and equity types only.
        /// </summary>
        private static IQueryable<PAccount> GetBalanceSheetAccounts(IEFPresentationContext dataContext)
        {
            return dataContext.GetTable<PAccount>().Where(account =>
                account.AcctType == (short)AccountType.Asset
                || account.AcctType == (short)AccountType.Liability
                || account.AcctType == (short)AccountType.Equity);
        }

        /// <summary>
        /// Rows are ordered by account type and then by identifier. For example, every asset row
        /// comes before any liability row, and within one type "1-1000" precedes "1-2000".
        /// </summary>
        private IEnumerable<IAccountsSummary> BuildSummaryAccounts(IEFPresentationContext dataContext, IQueryable<PAccount> accounts)
        {
            var defAccounts = dataContext.GetTable<PCompanyDefaultAccount>();
            var summaryAccounts = MapAccountsToAccountsSummaryList(
                accounts.OrderBy(a => a.AcctType).ThenBy(a => a.Identifier),
                defAccounts).ToList();

            // NOTE: Use ToList here because ApplyProfitSplit modifies SummaryAccounts within the IQueryable.
            // When ToList is not used, accessing SummaryAccounts is throwing an exception
            summaryAccounts.ApplyProfitSplit(CompanyFile);
            return summaryAccounts;
        }

        /// <summary>
        /// Default-account rows are grouped by the account they point to, and each group keeps only
        /// its smallest RecordID. An account is therefore matched to at most one row and never
        /// duplicated. For example, if defaults 3 and 7 both point to account 12, the group for key
        /// 12 yields RecordID 3, giving one row with IsLinked true. DefaultIfEmpty keeps accounts
        /// that have no default entry; for those, linkedAccount is null and IsLinked is false. The
        /// int? casts give both join keys the same type.
        /// </summary>
        public IQueryable<AccountsSummary> MapAccountsToAccountsSummaryList(IQueryable<PAccount> accounts, IQueryable<PCompanyDefaultAccount> defAccounts)
        {
            return from account in accounts
                   join linkedAccount in (
                       from defAccount in defAccounts
                       group defAccount by defAccount.AccountRecordId into g
                       select new {
                           AccountRecordId = g.Key,
                           RecordID = (int?)g.Min(cm => cm.RecordID)
                       }
                   ) on (int?)account.RecordID equals linkedAccount.AccountRecordId
                   into linkedAccounts
                    from linkedAccount in linkedAccounts.DefaultIfEmpty()
                   
                   select new AccountsSummary
                   {
                       // IsInactiveAccount is the inverse of IsVisible. IsForeignCurrency is true
                       // whenever a currency id is set. The tax code and current balance are read
                       // from related records.
                       Id = account.RecordID,
                       ParentId = account.ParentPtr,
                       Identifier = account.Identifier,
                       AccountName = account.AccountName,
                       SubType = (SubAccountType)account.SubAcctType,
                       AcctType = (AccountType)account.AcctType,
                       IsForeignCurrency = account.ForeignCurrencyId.HasValue,
                       IsHeaderAccount = account.IsHeader,
                       TaxCode = account.TaxCode.Code,
                       IsInactiveAccount = !account.IsVisible,
                       Level = account.ChartLevel,
                       IsLinked = linkedAccount != null && linkedAccount.RecordID != null,
                       LastReconcileDate = account.LastReconcileDate,
                       CurrentBalance = account.AccountBalance.CurrentBalance,
                   };
        }

        /// <summary>
        /// Only asset, liability and equity map to true. All maps to false, so the helpers below
        /// count All as a profit-and-loss type.
        /// </summary>
        private static readonly ImmutableDictionary<AccountType, bool> BalanceSheetMap = new ImmutableDictionary<AccountType, bool>(
            new Dictionary<AccountType, bool>
            {
                { AccountType.All, false },
                { AccountType.Asset, true },
                { AccountType.Liability, true },
                { AccountType.Equity, true },
                { AccountType.Income, false },
                { AccountType.CostOfSales, false },
                { AccountType.Expense, false },
                { AccountType.OtherExpense, false },
                { AccountType.OtherIncome, false },
            });

        internal static bool IsBalanceSheetAccountType(AccountType accType)
        {
            return BalanceSheetMap[accType];
        }

        /// <summary>
        /// This is the plain negation of the balance-sheet lookup, so any type mapped to false is
        /// reported as profit and loss.
        /// </summary>
        internal static bool IsProfitAndLossAccountType(AccountType accType)
        {
            return !IsBalanceSheetAccountType(accType);
        }

        /// <summary>
        /// Uses the same type filter as GetAccountByType, including the return-everything case for
        /// 0. It has no default-account join and no profit split. It adds
        /// CurrentYearOpeningBalance, taken from the conversion opening balance, and orders by
        /// identifier only.
        /// </summary>
        public IEnumerable<IAccountWizardSummary> GetAccountWizardSummary(AccountType type)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var query = dataContext.GetTable<PAccount>()
                    .Where(account => account.AcctType == (short)type || (int)type == 0)
                    .Select(account => new AccountsSummary
                    {
                        Id = account.RecordID,
                        ParentId = account.ParentPtr,
                        Identifier = account.Identifier,
                        AccountName = account.AccountName,
                        SubType = (SubAccountType)account.SubAcctType,
                        AcctType = (AccountType)account.AcctType,
                        IsHeaderAccount = account.IsHeader,
                        IsInactiveAccount = !account.IsVisible,
                        Level = account.ChartLevel,
                        CurrentYearOpeningBalance = account.ConversionOpeningBalance,
                        CurrentBalance = account.AccountBalance.CurrentBalance,
                    })
                .OrderBy(x => x.Identifier);
                // ToList runs the query while the context is still open, so callers never
                // enumerate a disposed context.
                return query.Cast<IAccountWizardSummary>().ToList();
            }
        }
    }
}
