/*
 * Builds category reports for one company file: a category list, transaction listings, profit and
 * loss, balance sheet, activity detail and a general ledger summary. Each public method opens its
 * own flat presentation context and loads the category and account tables into dictionaries keyed
 * by record id. It then materialises its result with ToList before the context is disposed.
 * Line-level reports start from GetCategoryLines and then filter and shape those rows in memory,
 * while period totals sum monthly category register rows through LoadRegisters, InMonths and
 * RegisterAmount. Both paths read Period13Options the same way: AllPeriods keeps ordinary amounts
 * only, This13Year keeps period 13 amounts only, and any other value keeps both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Categories;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Read-only category report queries against the flat presentation context of one company
    /// file. A transaction belongs to the category of its business event; the category register
    /// holds each category's monthly amounts by account, in the column of the account's type.
    /// </summary>
    public class PresentationCategoriesReportsRepository
    {
        /// <summary>
        /// Identifies the company file whose flat context every query opens; it is set once by the
        /// constructor and never changed.
        /// </summary>
        private readonly ICompanyFile _companyFile;

        internal PresentationCategoriesReportsRepository(ICompanyFile companyFile)
        {
            _companyFile = companyFile;
        }

        /// <summary>
        /// Each call yields a new context that the caller owns and disposes in a using block, so
        /// every query must finish with ToList inside that block.
        /// </summary>
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(_companyFile);
        }

        /// <summary>Every category, inactive ones too, by category number.</summary>
        public IEnumerable<IRptCategorySummary> GetCategoryList()
        {
            // Only one context is opened here, and the list is fully built before the using block
            // disposes it.
            using (var context = CreateEFFlatDataContext())
            {
                IQueryable<PFCategory> categories = context.GetTable<PFCategory>();
                // The first ToList brings the ordered rows into memory, so the conversion to
                // report summaries runs on loaded objects; the order by category number carries
                // through both steps.
                return categories.OrderBy(c => c.CategoryNumber).ToList()
                    .Select(c => c.ToRptCategorySummary())
                    .Cast<IRptCategorySummary>()
                    .ToList();
            }
        }

        /// <summary>A journal line of a transaction whose event has a category.</summary>
        private class CategoryLine
        {
            public int JournalLineId;
            public int CategoryId;
            public int BusinessEventId;
            public int EventType;
            /// <summary>
            /// Holds the transaction's Description, not the business event's, and the identifier
            /// range filters in the general ledger summary compare against it.
            /// </summary>
            public string EventIdentifier;
            /// <summary>
            /// Null when the business event has no card; card filters drop such lines whenever a
            /// card list is given.
            /// </summary>
            public int? CardId;
            public int JournalType;
            public DateTime DateOccurred;
            /// <summary>
            /// Taken from the transaction's AuditDateOccurred, as a full date and time, and
            /// compared as such by the session date filters.
            /// </summary>
            public DateTime SessionDate;
            public bool Is13Period;
            public string Memo;
            /// <summary>
            /// The journal line's own description, whereas Memo is the business event's memo shared
            /// by all lines of the event.
            /// </summary>
            public string AllocationMemo;
            public bool IsCredit;
            public decimal Amount;
            public int AccountId;
            public int? JobId;
        }

        /// <summary>
        /// The journal lines of categorised transactions dated between the two days, with period
        /// 13 entries as the option says.
        /// </summary>
        private static List<CategoryLine> GetCategoryLines(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            // The upper bound is exclusive midnight after toDate's day, so the whole last day is
            // included whatever time toDate carries; for example, toDate 31 March 14:00 gives an
            // end of 1 April 00:00.
            var end = toDate.Date.AddDays(1);
            // Lines without an account or whose event has no category are excluded, so the Value
            // reads in the projection cannot meet a null.
            IQueryable<PFJournalLine> journalLines = context.GetTable<PFJournalLine>();
            // With AllPeriods, period 13 transactions are excluded; with This13Year, only period
            // 13 transactions remain; any other option lets both through. The list is ordered by
            // date and then by line id, so lines on the same day keep record order.
            return journalLines
                .Where(jl => jl.AccountRecordId != null && jl.JournalTransaction.BusinessEvent.CategoryId != null &&
                             jl.JournalTransaction.DateOccurred >= fromDate.Date && jl.JournalTransaction.DateOccurred < end &&
                             (option != Period13Options.AllPeriods || !jl.JournalTransaction.Is13Period) &&
                             (option != Period13Options.This13Year || jl.JournalTransaction.Is13Period))
                .Select(jl => new CategoryLine
                {
                    JournalLineId = jl.RecordID,
                    CategoryId = jl.JournalTransaction.BusinessEvent.CategoryId.Value,
                    BusinessEventId = jl.JournalTransaction.BusinessEvent.RecordID,
                    EventType = jl.JournalTransaction.BusinessEvent.Type,
                    EventIdentifier = jl.JournalTransaction.Description,
                    CardId = jl.JournalTransaction.BusinessEvent.CardId,
                    JournalType = jl.JournalTransaction.JournalType,
                    DateOccurred = jl.JournalTransaction.DateOccurred.Value,
                    SessionDate = jl.JournalTransaction.AuditDateOccurred,
                    Is13Period = jl.JournalTransaction.Is13Period,
                    Memo = jl.JournalTransaction.BusinessEvent.Memo,
                    AllocationMemo = jl.Description,
                    IsCredit = jl.IsCredit,
                    Amount = jl.Amount,
                    AccountId = jl.AccountRecordId.Value,
                    JobId = jl.JobId,
                })
                .OrderBy(jl => jl.DateOccurred).ThenBy(jl => jl.JournalLineId)
                .ToList();
        }

        /// <summary>
        /// The journal lines of the given categories (all categories when none are given) in the
        /// range, of one source journal when one is given.
        /// </summary>
        public IEnumerable<IRptCategoryTransactions> GetCategoryTransactions(DateTime fromDate, DateTime toDate, Period13Options period13Option, int? sourceJournalType, bool isConsolidated, IEnumerable<int> category)
        {
            // A null or empty category list means every category, because the filter below tests
            // for an empty list first.
            var categoryIds = category?.ToList() ?? new List<int>();
            using (var context = CreateEFFlatDataContext())
            {
                var categories = LoadCategories(context);
                var accounts = LoadAccounts(context);
                // The category and journal filters run in memory on the lines already fetched for
                // the whole date range.
                return GetCategoryLines(context, fromDate, toDate, period13Option)
                    .Where(l => (categoryIds.Count == 0 || categoryIds.Contains(l.CategoryId)) &&
                                (sourceJournalType == null || l.JournalType == sourceJournalType))
                    .Select(l =>
                    {
                        // Every line's account id and category id must be present in the loaded
                        // tables, or the dictionary indexer throws KeyNotFoundException.
                        var account = accounts[l.AccountId];
                        var cat = categories[l.CategoryId];
                        return new RptCategoryTransactions
                        {
                            Id = l.JournalLineId,
                            CategoryId = cat.RecordID,
                            CategoryNumber = cat.CategoryNumber,
                            CategoryName = cat.CategoryName,
                            BusEventId = l.BusinessEventId,
                            CardRecId = l.CardId,
                            EventId = l.EventIdentifier,
                            EventType = l.EventType,
                            BusAccountId = l.AccountId,
                            FormattedAccountNumber = account.Identifier,
                            AcctNumber = account.AccountNumber,
                            AcctType = account.AcctType,
                            JournalType = l.JournalType,
                            Source = ((SourceJournalTypes)l.JournalType).ToString(),
                            DateOccurred = l.DateOccurred,
                            Is13Period = l.Is13Period,
                            Memo = l.Memo,
                            IsCredit = l.IsCredit,
                            Amount = l.Amount,
                            AccountName = account.AccountName,
                            AllocationMemo = l.AllocationMemo,
                            Identifier = account.Identifier,
                            SessionDate = l.SessionDate,
                        };
                    })
                    .Cast<IRptCategoryTransactions>()
                    .ToList();
            }
        }

        /// <summary>
        /// Each profit and loss account of each given category (all categories when none are
        /// given) with its amount for the range and for the fiscal year to the end of the range,
        /// from the category register. Consolidated, each account comes once for all the
        /// categories together.
        /// </summary>
        public IEnumerable<IRptCategoriesProfitAndLoss> GetCategoriesProfitAndLoss(DateTime fromDate, DateTime toDate, int financialYearFilterType, IEnumerable<int> categoriesList, bool isConsolidated, Period13Options option)
        {
            // The year-to-date window starts at the month of the financial year's first day, as
            // worked out from toDate by the helper.
            var helper = new ReportAccountBalanceHelper(_companyFile);
            var yearStart = helper.FirstDayOfFinancialYear(toDate);
            // An empty list, or null, selects every category, both here and in LoadRegisters.
            var categoryIds = categoriesList?.ToList() ?? new List<int>();
            using (var context = CreateEFFlatDataContext())
            {
                var categories = LoadCategories(context);
                var accounts = LoadAccounts(context);
                // Only accounts that the helper does not class as balance sheet accounts are kept.
                // The type cast relies on every register row's account being present in the loaded
                // accounts.
                var registers = LoadRegisters(context, categoryIds)
                    .Where(r => !ReportAccountBalanceHelper.IsBalanceSheetAccount((AccountType)accounts[r.AccountId].AcctType))
                    .ToList();

                // When consolidated, every row gets category key 0, so each account forms one
                // group across all categories; otherwise a group is one category and account pair.
                var groups = registers.GroupBy(r => (CategoryId: isConsolidated ? 0 : r.CategoryId, r.AccountId));
                // The counter is incremented as each group is projected, before zero rows are
                // filtered out, so ids can have gaps. For example, with three groups where the
                // second sums to zero in both columns, the result keeps ids 1 and 3.
                var id = 0;
                return groups
                    .Select(g => new RptCategoriesProfitAndLoss
                    {
                        Id = ++id,
                        SelectedPeriod = g.Where(r => InMonths(r, fromDate, toDate)).Sum(r => RegisterAmount(r, accounts[r.AccountId].AcctType, option)),
                        YearToDate = g.Where(r => InMonths(r, yearStart, toDate)).Sum(r => RegisterAmount(r, accounts[r.AccountId].AcctType, option)),
                        Account = accounts[g.Key.AccountId].ToRptAccountSummary(),
                        Category = isConsolidated ? null : categories[g.Key.CategoryId].ToRptCategorySummary(),
                    })
                    .Where(r => r.SelectedPeriod != decimal.Zero || r.YearToDate != decimal.Zero)
                    .Cast<IRptCategoriesProfitAndLoss>()
                    .ToList();
            }
        }

        /// <summary>
        /// Each balance sheet account of each given category (all categories when none are given)
        /// with the category's balance on it as at the date, from the category register.
        /// </summary>
        public IEnumerable<IRptCategoriesBalanceSheet> GetCategoriesBalanceSheet(DateTime asOfDate, int financialYearFilterType, IEnumerable<int> categoriesList, bool isConsolidated, Period13Options option)
        {
            // As in the other reports, a null or empty list selects all categories.
            var categoryIds = categoriesList?.ToList() ?? new List<int>();
            using (var context = CreateEFFlatDataContext())
            {
                var categories = LoadCategories(context);
                var accounts = LoadAccounts(context);
                // Balance sheet rows are summed from the earliest register month up to and
                // including the month of asOfDate, giving a cumulative balance. For example,
                // asOfDate 10 June 2024 keeps keys up to 202406.
                var registers = LoadRegisters(context, categoryIds)
                    .Where(r => ReportAccountBalanceHelper.IsBalanceSheetAccount((AccountType)accounts[r.AccountId].AcctType) &&
                                r.Year * 100 + r.Month <= asOfDate.Year * 100 + asOfDate.Month)
                    .ToList();

                var id = 0;
                // Grouping uses the same consolidated key 0 as the profit and loss report; here no
                // group is dropped for a zero balance.
                return registers
                    .GroupBy(r => (CategoryId: isConsolidated ? 0 : r.CategoryId, r.AccountId))
                    .Select(g =>
                    {
                        var account = accounts[g.Key.AccountId];
                        // There is no category when consolidated, so the category fields come out
                        // null and IsActive comes out true.
                        var cat = isConsolidated ? null : categories[g.Key.CategoryId];
                        return new RptCategoriesBalanceSheet
                        {
                            Id = ++id,
                            AccountID = account.RecordID,
                            AccountTypeID = account.AcctType,
                            AccountType = account.AcctType,
                            CategoryID = cat?.RecordID,
                            Is13Period = option != Period13Options.AllPeriods,
                            ParentAccountName = account.ParentPtr.HasValue && accounts.TryGetValue(account.ParentPtr.Value, out var parent) ? parent.AccountName : null,
                            AccountName = account.AccountName,
                            AccountIdentifier = account.Identifier,
                            SelectedPeriod = g.Sum(r => RegisterAmount(r, account.AcctType, option)),
                            IsActive = cat == null || !cat.IsInactive,
                            CategoriesName = cat?.CategoryName,
                            CategoriesDescription = cat?.CategoryDescription,
                            CategoriesIdentifier = cat?.CategoryNumber,
                            isConsolidated = isConsolidated,
                        };
                    })
                    .Cast<IRptCategoriesBalanceSheet>()
                    .ToList();
            }
        }

        /// <summary>
        /// The journal lines of categorised transactions in the range, of the given cards only when
        /// any are given.
        /// </summary>
        public IEnumerable<IRptCategoriesActivityDetail> GetCategoriesActivityDetail(DateTime fromDate, DateTime toDate, Period13Options period13Option, IEnumerable<int> CardsFilter)
        {
            // With no card list, every line passes, including lines without a card.
            var cards = CardsFilter?.ToList() ?? new List<int>();
            using (var context = CreateEFFlatDataContext())
            {
                var categories = LoadCategories(context);
                var accounts = LoadAccounts(context);
                IQueryable<PFCard> cardTable = context.GetTable<PFCard>();
                // Every card's name is loaded once, so each line's card name is a dictionary
                // lookup instead of a query.
                var cardNames = cardTable.Select(c => new { c.RecordID, c.Name }).ToList().ToDictionary(c => c.RecordID, c => c.Name);
                return GetCategoryLines(context, fromDate, toDate, period13Option)
                    .Where(l => cards.Count == 0 || (l.CardId.HasValue && cards.Contains(l.CardId.Value)))
                    .Select(l =>
                    {
                        var account = accounts[l.AccountId];
                        var cat = categories[l.CategoryId];
                        // Each journal line becomes one row, in the date and line id order that
                        // GetCategoryLines produced.
                        return new RptCategoriesActivityDetail
                        {
                            Id = l.JournalLineId,
                            AccountId = account.RecordID,
                            CategoryID = cat.RecordID,
                            IsActive = !cat.IsInactive,
                            Is13Period = l.Is13Period,
                            AccountName = account.AccountName,
                            AccountType = account.AcctType,
                            AccountIdentifier = account.Identifier,
                            CategoryDescription = cat.CategoryDescription,
                            CategoryName = cat.CategoryName,
                            CategoryNumber = cat.CategoryNumber,
                            EventType = l.EventType,
                            Identifier = l.EventIdentifier,
                            Source = ((SourceJournalTypes)l.JournalType).ToString(),
                            Date = l.DateOccurred,
                            Memo = l.Memo,
                            AllocationMemo = l.AllocationMemo,
                            Debit = l.IsCredit ? (decimal?)null : l.Amount,
                            Credit = l.IsCredit ? l.Amount : (decimal?)null,
                            CardName = l.CardId.HasValue && cardNames.TryGetValue(l.CardId.Value, out var name) ? name : null,
                            SessionDate = l.SessionDate,
                            JournalType = l.JournalType,
                            IsActiveState = !cat.IsInactive,
                        };
                    })
                    .Cast<IRptCategoriesActivityDetail>()
                    .ToList();
            }
        }

        /// <summary>
        /// Each account of each category with the category's balance on it before the range, the
        /// debits and credits in the range that pass every filter given, and the balance at the
        /// end. A null or empty filter lets everything through.
        /// </summary>
        public IEnumerable<IRptCategoriesGeneralLedgerSummary> GetCategoriesGeneralLedgerSummary(
            DateTime fromDate, DateTime toDate, Period13Options option, int? transactionMode, IEnumerable<int> jobsFilter, IEnumerable<int> accountsFilter,
            IEnumerable<int> cardsFilter, int? sourceJournal, decimal? amountFilterFrom, decimal? amountFilterTo, string idFilterFrom, string idFilterTo,
            string memoPayee, DateTime? sessionDateFrom, DateTime? sessionDateTo, IEnumerable<int> categoriesFilter)
        {
            // Each null filter list becomes an empty list, and an empty list disables that filter
            // in the predicate below.
            var jobs = jobsFilter?.ToList() ?? new List<int>();
            var accountIds = accountsFilter?.ToList() ?? new List<int>();
            var cards = cardsFilter?.ToList() ?? new List<int>();
            var categoryIds = categoriesFilter?.ToList() ?? new List<int>();
            using (var context = CreateEFFlatDataContext())
            {
                var categories = LoadCategories(context);
                var accounts = LoadAccounts(context);
                // All filters are ANDed in memory. transactionMode 0 keeps debits and any other
                // value keeps credits. The amount bounds are inclusive on the raw line amount. The
                // identifier bounds use ordinal comparison, with a null identifier treated as
                // empty. The memo filter is a case-insensitive substring match on the event memo.
                var lines = GetCategoryLines(context, fromDate, toDate, option)
                    .Where(l => (categoryIds.Count == 0 || categoryIds.Contains(l.CategoryId)) &&
                                (accountIds.Count == 0 || accountIds.Contains(l.AccountId)) &&
                                (jobs.Count == 0 || (l.JobId.HasValue && jobs.Contains(l.JobId.Value))) &&
                                (cards.Count == 0 || (l.CardId.HasValue && cards.Contains(l.CardId.Value))) &&
                                (sourceJournal == null || l.JournalType == sourceJournal) &&
                                (transactionMode == null || l.IsCredit == (transactionMode.Value != 0)) &&
                                (amountFilterFrom == null || l.Amount >= amountFilterFrom) &&
                                (amountFilterTo == null || l.Amount <= amountFilterTo) &&
                                (string.IsNullOrEmpty(idFilterFrom) || string.CompareOrdinal(l.EventIdentifier ?? string.Empty, idFilterFrom) >= 0) &&
                                (string.IsNullOrEmpty(idFilterTo) || string.CompareOrdinal(l.EventIdentifier ?? string.Empty, idFilterTo) <= 0) &&
                                (string.IsNullOrEmpty(memoPayee) || (l.Memo ?? string.Empty).IndexOf(memoPayee, StringComparison.OrdinalIgnoreCase) >= 0) &&
                                (sessionDateFrom == null || l.SessionDate >= sessionDateFrom) &&
                                (sessionDateTo == null || l.SessionDate <= sessionDateTo))
                    .ToList();

                // The opening balance sums register rows for months strictly before fromDate's
                // month, keyed by category and account even when no category filter is given. Rows
                // of every account type are included.
                var beginning = LoadRegisters(context, categoryIds)
                    .Where(r => r.Year * 100 + r.Month < fromDate.Year * 100 + fromDate.Month)
                    .GroupBy(r => (r.CategoryId, r.AccountId))
                    .ToDictionary(g => g.Key, g => g.Sum(r => RegisterAmount(r, accounts[r.AccountId].AcctType, option)));

                var id = 0;
                // Only category and account pairs with at least one line that passes the filters
                // produce a row; a pair with just an opening balance is left out.
                return lines
                    .GroupBy(l => (l.CategoryId, l.AccountId))
                    .Select(g =>
                    {
                        var account = accounts[g.Key.AccountId];
                        var cat = categories[g.Key.CategoryId];
                        var debit = g.Where(l => !l.IsCredit).Sum(l => l.Amount);
                        var credit = g.Where(l => l.IsCredit).Sum(l => l.Amount);
                        // Net activity follows the account's side. For a type that the helper
                        // classes as credit, debits 500 and credits 200 give -300; for the other
                        // types they give 300.
                        var net = ReportAccountBalanceHelper.IsCredit((AccountType)account.AcctType) ? credit - debit : debit - credit;
                        // A pair with no earlier register rows leaves opening at the decimal
                        // default of zero, so the ending balance is then just the net.
                        beginning.TryGetValue(g.Key, out var opening);
                        return new RptCategoriesGeneralLedgerSummary
                        {
                            Id = ++id,
                            AccountId = account.RecordID,
                            CategoryId = cat.RecordID,
                            Is13Period = g.Any(l => l.Is13Period),
                            IsActive = !cat.IsInactive,
                            IsCredit = net < 0,
                            AccountName = account.AccountName,
                            AccountIdentifier = account.Identifier,
                            AccountType = account.AcctType,
                            CategoryName = cat.CategoryName,
                            CategoryNumber = cat.CategoryNumber,
                            Amount = net,
                            Debit = debit,
                            Credit = credit,
                            netActivity = net,
                            beginningBalance = opening,
                            endingBalance = opening + net,
                            IsActiveState = !cat.IsInactive,
                        };
                    })
                    .Cast<IRptCategoriesGeneralLedgerSummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// Record ids are assumed unique; a duplicate makes ToDictionary throw ArgumentException.
        /// </summary>
        private static IDictionary<int, PFCategory> LoadCategories(IEFFlatPresentationContext context)
        {
            IQueryable<PFCategory> categories = context.GetTable<PFCategory>();
            return categories.ToList().ToDictionary(c => c.RecordID);
        }

        /// <summary>
        /// The whole account table is loaded, so parent lookups and type checks never query again.
        /// </summary>
        private static IDictionary<int, PFAccount> LoadAccounts(IEFFlatPresentationContext context)
        {
            IQueryable<PFAccount> accounts = context.GetTable<PFAccount>();
            return accounts.ToList().ToDictionary(a => a.RecordID);
        }

        /// <summary>
        /// An empty id list returns every register row; otherwise only rows of the listed
        /// categories are returned.
        /// </summary>
        private static List<PFCategoryRegister> LoadRegisters(IEFFlatPresentationContext context, IList<int> categoryIds)
        {
            IQueryable<PFCategoryRegister> registers = context.GetTable<PFCategoryRegister>();
            return registers.Where(r => categoryIds.Count == 0 || categoryIds.Contains(r.CategoryId)).ToList();
        }

        /// <summary>
        /// Compares year and month as one number, year times 100 plus month, so days are ignored
        /// and both ends are inclusive. For example, 2024-03-15 to 2024-04-02 accepts keys 202403
        /// through 202404.
        /// </summary>
        private static bool InMonths(PFCategoryRegister register, DateTime from, DateTime to)
        {
            var month = register.Year * 100 + register.Month;
            return month >= from.Year * 100 + from.Month && month <= to.Year * 100 + to.Month;
        }

        /// <summary>
        /// A category register row's amount for an account of the type: the column of the type,
        /// its ordinary amount, its period 13 amount or both as the option says.
        /// </summary>
        private static decimal RegisterAmount(PFCategoryRegister register, short accountType, Period13Options option)
        {
            // Each account type reads one pair of register columns, one ordinary and one period
            // 13, so the option can choose between them afterwards.
            decimal amount, amount13;
            switch ((AccountType)accountType)
            {
                case AccountType.Asset: amount = register.Asset; amount13 = register.Asset13Period; break;
                case AccountType.Liability: amount = register.Liability; amount13 = register.Liability13Period; break;
                case AccountType.Equity: amount = register.Equity; amount13 = register.Equity13Period; break;
                // Income and other income share the income columns, just as expense and other
                // expense share the expense columns below.
                case AccountType.Income:
                case AccountType.OtherIncome: amount = register.Income; amount13 = register.Income13Period; break;
                case AccountType.CostOfSales: amount = register.Cost; amount13 = register.Cost13Period; break;
                case AccountType.Expense:
                case AccountType.OtherExpense: amount = register.Expense; amount13 = register.Expense13Period; break;
                // Account types not listed here contribute nothing to any total.
                default: return decimal.Zero;
            }

            // AllPeriods returns the ordinary amount only, This13Year the period 13 amount only,
            // and any other option their sum. For example, with Asset 100 and Asset13Period 20,
            // the results are 100, 20 and 120.
            return (option != Period13Options.This13Year ? amount : decimal.Zero)
                   + (option != Period13Options.AllPeriods ? amount13 : decimal.Zero);
        }
    }
}
