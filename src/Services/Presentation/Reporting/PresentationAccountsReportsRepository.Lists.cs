/*
 * Builds several account reports: the account list at a date, the general ledger summary, the
 * cash-only movement sheet, budget sheet rows and job budget histories. It also holds helpers that
 * total journal lines and split sale and purchase lines into their paid parts. Most reports read
 * whole tables through an EF context, load them, and then group and total in memory. Header rows
 * are either rolled up from their children, deepest level first, or left at zero. Job register
 * rows are cached in _jobRegistersByMonth on the first call to SetJobPeriodValue and reused for
 * the life of the repository instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Jobs;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts.Jobs;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The account lists, the general ledger summary, the cash movement sheet and the job
    /// histories that the service reads and that no other part of the repository holds.
    /// </summary>
    public partial class PresentationAccountsReportsRepository
    {
        /// <summary>
        /// The business event types that move money: spend and receive money, customer payments,
        /// refunds, bill payments, pays and transfers.
        /// </summary>
        private static readonly int[] CashBusinessEventTypes = { 4, 5, 11, 12, 14, 15, 17, 18, 19, 20 };

        /// <summary>
        /// Filled on first use by SetJobPeriodValue with the whole job register, keyed by job, year
        /// and month. It is never reloaded afterward, so registers written later are not seen by
        /// this instance.
        /// </summary>
        private ILookup<(int JobId, int Year, int Month), PJobRegister> _jobRegistersByMonth;

        /// <summary>
        /// A balance sheet account as the last year analysis names its fields: its record key,
        /// name, identifier, parent, chart level (its indent) and number (its place on the sheet).
        /// </summary>
        private class LastYearAccount
        {
            /// <summary>
            /// Indenting and Lvl both take the chart level.
            /// </summary>
            public static LastYearAccount From(PAccount account) => new LastYearAccount
            {
                AcctId = account.RecordID,
                Name = account.AccountName,
                DisplayId = account.Identifier,
                ParentAcctId = account.ParentPtr,
                IsHeader = account.IsHeader,
                Indenting = account.ChartLevel,
                Lvl = account.ChartLevel,
                Dsply = account.AccountNumber,
                AcctType = account.AcctType,
            };

            public int AcctId { get; set; }

            public string Name { get; set; }

            public string DisplayId { get; set; }

            public int? ParentAcctId { get; set; }

            public bool IsHeader { get; set; }

            public int Indenting { get; set; }

            public int Lvl { get; set; }

            public int Dsply { get; set; }

            public short AcctType { get; set; }
        }

        /// <summary>The numbers of the balance sheet account types, as a list that a query can send.</summary>
        private static List<int> BalanceSheetAccountTypeNumbers => ReportAccountBalanceHelper.BalanceSheetAccounts().Cast<int>().ToList();

        /// <summary>The numbers of the profit and loss account types, as a list that a query can send.</summary>
        private List<int> ProfitAndLossAccountTypeNumbers => ProfitAndLossAccountTypes.Cast<int>().ToList();

        /// <summary>
        /// The account list with each account's balance as at the date instead of its current
        /// balance.
        /// </summary>
        public IEnumerable<IRptAccountSummary> GetAccountList(DateTime asAt, Period13Options is13Period)
        {
            // Accounts with no balance entry at the date are set to zero below.
            var balances = new ReportAccountBalanceHelper(_companyFile).GetAccountAsOfBalances(asAt, is13Period)
                .ToDictionary(b => b.Id, b => b.Amount);
            // The cast holds because GetAccountList builds RptAccountSummary rows. Those rows are
            // updated in place.
            var accounts = GetAccountList().Cast<RptAccountSummary>().ToList();
            foreach (var account in accounts)
            {
                account.CurrentBalance = balances.TryGetValue(account.Id, out var balance) ? balance : decimal.Zero;
            }

            // Headers are totalled deepest level first, so a header under another header already
            // has its sum when its parent adds it. For example, level 2 headers are summed before
            // level 1 headers, which then include them. Values are added as they stand, without
            // any sign change by account type.
            foreach (var header in accounts.Where(a => a.IsHeader).OrderByDescending(a => a.Level))
            {
                header.CurrentBalance = accounts.Where(a => a.ParentId == header.Id).Sum(a => a.CurrentBalance);
            }

            return accounts;
        }

        /// <summary>
        /// Each account with its balance when the range begins, the debits and credits posted in
        /// the range, and its balance at the end. A profit and loss account begins at zero on the
        /// first day of a fiscal year.
        /// </summary>
        public IEnumerable<IRptGeneralLedgerSummary> GetGeneralLedgerSummary(DateTime from, DateTime to, Period13Options option)
        {
            // Returns one row per account, ordered by identifier, with headers rolled up from
            // their children.
            var helper = new ReportAccountBalanceHelper(_companyFile);
            // The opening balance is the balance at the end of the day before the range starts.
            var dayBefore = from.Date.AddDays(-1);
            // True only when the range starts exactly on the first day of a financial year.
            var fiscalYearStarts = helper.FirstDayOfFinancialYear(from) == from.Date;
            // Keyed by account id, so the rows below can look up each account's opening balance.
            var beginning = helper.GetActivityForDetailAccount(dayBefore).ToDictionary(b => b.Id);

            using (var context = CreateEFDataContext())
            {
                IQueryable<PAccount> accountTable = context.GetTable<PAccount>();
                IQueryable<PJournalLine> journalLines = context.GetTable<PJournalLine>();
                var accounts = accountTable.OrderBy(a => a.Identifier).ToList();
                // The end bound is the following midnight and is exclusive, so every line dated on
                // the last day is included.
                var end = to.Date.AddDays(1);
                // Lines are totalled per account in memory. A line with no account is filed under
                // id 0, and an account with no lines has no entry at all.
                var lines = journalLines
                    .Where(jl => jl.JournalTransaction.DateOccurred >= from.Date && jl.JournalTransaction.DateOccurred < end &&
                                 (option != Period13Options.AllPeriods || !jl.JournalTransaction.Is13Period) &&
                                 (option != Period13Options.This13Year || jl.JournalTransaction.Is13Period))
                    .Select(jl => new { jl.AccountRecordId, jl.IsCredit, jl.Amount })
                    .ToList()
                    .GroupBy(jl => jl.AccountRecordId)
                    .ToDictionary(g => g.Key.GetValueOrDefault(), g => (Debit: g.Where(x => !x.IsCredit).Sum(x => x.Amount), Credit: g.Where(x => x.IsCredit).Sum(x => x.Amount)));

                var rows = accounts.Select(a =>
                {
                    var type = (AccountType)a.AcctType;
                    // When the account has no lines, activity stays at its default, so both totals
                    // are zero.
                    lines.TryGetValue(a.RecordID, out var activity);
                    // A balance sheet account always carries its opening balance. A profit and
                    // loss account carries it only when the range does not start a financial year.
                    // So a range from the first day of the year opens income and expense accounts
                    // at zero.
                    var opening = beginning.TryGetValue(a.RecordID, out var b) && (ReportAccountBalanceHelper.IsBalanceSheetAccount(type) || !fiscalYearStarts)
                        ? b.Amount
                        : decimal.Zero;
                    // Net activity follows the account's natural side. A credit account with
                    // credits of 500 and debits of 200 nets 300; a debit account with the same
                    // lines nets -300.
                    var net = ReportAccountBalanceHelper.IsCredit(type) ? activity.Credit - activity.Debit : activity.Debit - activity.Credit;
                    return new RptGeneralLedgerSummary
                    {
                        Id = a.RecordID,
                        Identifier = a.Identifier,
                        AccountName = a.AccountName,
                        AccountType = type,
                        IsHeader = a.IsHeader,
                        Level = a.ChartLevel,
                        ParentId = a.ParentPtr,
                        BeginningBalance = opening,
                        Debit = activity.Debit,
                        Credit = activity.Credit,
                        NetActivity = net,
                        EndingBalance = opening + net,
                    };
                }).ToList();

                // Same deepest-first roll-up as the account list. Each of the five figures of a
                // header is the plain sum of its children's figures.
                foreach (var header in rows.Where(r => r.IsHeader).OrderByDescending(r => r.Level))
                {
                    var children = rows.Where(r => r.ParentId == header.Id).ToList();
                    header.BeginningBalance = children.Sum(r => r.BeginningBalance);
                    header.Debit = children.Sum(r => r.Debit);
                    header.Credit = children.Sum(r => r.Credit);
                    header.NetActivity = children.Sum(r => r.NetActivity);
                    header.EndingBalance = children.Sum(r => r.EndingBalance);
                }

                return rows;
            }
        }

        /// <summary>
        /// Like the accrual cash movement sheet, but only the journal lines of the events that move
        /// money count.
        /// </summary>
        public IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> GetCashMovementMultiPeriodCashList(DateTime dateFrom, DateTime dateTo, Period13Options p13Option)
        {
            using (IEFFlatPresentationContext context = this.CreateEFFlatDataContext())
            {
                // Produces one date per month, each on the day of the month of dateFrom, for as
                // long as the date is not after dateTo. From 15 January to 10 March this yields 15
                // January and 15 February. The sequence is lazy and is enumerated again for each
                // account.
                var periods = Enumerable.Range(0, int.MaxValue)
                    .Select(i => dateFrom.AddMonths(i))
                    .TakeWhile(d => d <= dateTo);

                IQueryable<PFAccount> accountTable = context.GetTable<PFAccount>();
                var accounts = accountTable
                    .Select(acc => new { acc.RecordID, acc.Identifier, acc.AccountName, acc.AcctType, acc.SubAcctType, acc.IsHeader, acc.IsVisible, acc.ParentPtr, acc.ReportSubtotal, acc.ChartLevel })
                    .ToList();

                IQueryable<PFJournalLine> journalLines = context.GetTable<PFJournalLine>();
                IQueryable<PFJournalTransaction> journalTransactions = context.GetTable<PFJournalTransaction>();
                IQueryable<PFBusinessEvent> businessEvents = context.GetTable<PFBusinessEvent>();
                var cashTypes = CashBusinessEventTypes.ToList();

                // The inner join to business events keeps only lines whose transaction has an
                // event of a cash type. Both date bounds are inclusive and compared with their
                // times.
                var accJournals = (from jl in journalLines
                                   join jt in journalTransactions on jl.JournalTransactionRecordId equals jt.RecordID
                                   join be in businessEvents on jt.BusinessEventId equals be.RecordID
                                   where jt.DateOccurred >= dateFrom && jt.DateOccurred <= dateTo && cashTypes.Contains(be.Type)
                                         && (p13Option != Period13Options.AllPeriods || !jt.Is13Period)
                                         && (p13Option != Period13Options.This13Year || jt.Is13Period)
                                   select new
                                   {
                                       // Credits count as positive and debits as negative.
                                       jl.AccountRecordId,
                                       DateOccurred = jt.DateOccurred.Value,
                                       Amount = jl.IsCredit ? jl.Amount : (jl.Amount * -1),
                                       jl.UnitCount
                                   })
                    .ToList()
                    .GroupBy(jl => new { jl.AccountRecordId, jl.DateOccurred.Year, jl.DateOccurred.Month })
                    .Select(g => new { AccountId = g.Key.AccountRecordId, g.Key.Year, g.Key.Month, Amount = g.Sum(x => x.Amount), UnitCount = g.Sum(x => x.UnitCount) })
                    .ToList();

                return accounts.Select(acc => this.CreateMultiPeriodRow(acc, periods, accJournals)).ToList();
            }
        }

        /// <summary>
        /// One account's row of a cash movement sheet: its total (credits less debits) and unit
        /// count for each month. Headers carry the totals of their children.
        /// </summary>
        private RptProfitAndLossMultiPeriodSpreadsheet CreateMultiPeriodRow<TAccount, TJournal>(TAccount account, IEnumerable<DateTime> periods, IEnumerable<TJournal> journals)
        {
            // Account and journal rows are anonymous types, so their members are read through
            // dynamic binding at runtime. The account needs RecordID, Identifier, AccountName,
            // AcctType, SubAcctType, ChartLevel, IsVisible, ParentPtr and ReportSubtotal. The
            // journal rows need AccountId, Year, Month, Amount and UnitCount, or the call fails
            // when it runs.
            dynamic acc = account;
            var months = periods.ToList();
            var rows = journals.Cast<dynamic>().ToList();
            var isHeader = (bool)acc.IsHeader;
            var amounts = new decimal[months.Count];
            var units = new decimal[months.Count];
            // For a header both arrays stay at zero.
            if (!isHeader)
            {
                for (var i = 0; i < months.Count; i++)
                {
                    var month = months[i];
                    // Each period takes the totals of its calendar month, matched by year and
                    // month, for this account only.
                    var inMonth = rows.Where(r => (int?)r.AccountId == (int)acc.RecordID && (int)r.Year == month.Year && (int)r.Month == month.Month).ToList();
                    amounts[i] = inMonth.Sum(r => (decimal)r.Amount);
                    // A null unit count adds zero.
                    units[i] = inMonth.Sum(r => (decimal?)r.UnitCount ?? decimal.Zero);
                }
            }

            return new RptProfitAndLossMultiPeriodSpreadsheet
            {
                Id = acc.RecordID,
                Identifier = acc.Identifier,
                AccountName = acc.AccountName,
                AccountType = (AccountType)(short)acc.AcctType,
                SubType = (SubAccountType)(short)acc.SubAcctType,
                Level = acc.ChartLevel,
                IsHeader = isHeader,
                IsVisible = acc.IsVisible,
                ParentId = acc.ParentPtr,
                ShowReportSubTotal = acc.ReportSubtotal,
                Periods = amounts,
                UnitCount = units,
            };
        }

        /// <summary>
        /// One profit and loss account's row of the budget sheet: its budget for each period of
        /// the fiscal year (by the budget's month), nothing for period 13.
        /// </summary>
        private RptProfitAndLossMultiPeriodBudgetSpreadsheet CreateData<TItem>(TItem item)
        {
            // The item is read dynamically and must carry an Account and its Budgets.
            dynamic row = item;
            PAccount account = row.Account;
            IEnumerable<PAccountBudget> budgets = row.Budgets;
            // The fiscal year begins the month after its last month. For example, a last month of
            // 6 gives 7, and a last month of 12 gives 1.
            var firstMonth = AccountingProperties.LastFiscalMonth % 12 + 1;
            var periods = new decimal[13];
            foreach (var budget in budgets)
            {
                // Places a budget month by its distance from the first fiscal month. With a first
                // month of 7, month 7 goes to index 0 and month 6 goes to (6 - 7 + 12) % 12 = 11.
                // Index 12, period 13, is never written, and budgets for the same month add
                // together.
                periods[(budget.Month - firstMonth + 12) % 12] += budget.Amount;
            }

            return new RptProfitAndLossMultiPeriodBudgetSpreadsheet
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
                Periods = periods,
            };
        }

        /// <summary>
        /// Sets a job's cost of sales, income and expense of one month from the job register, in
        /// the three properties that the selectors name.
        /// </summary>
        private void SetJobPeriodValue(RptJobHistory job, DateTime month,
            Expression<Func<RptJobHistory, decimal>> costOfSales, Expression<Func<RptJobHistory, decimal>> income, Expression<Func<RptJobHistory, decimal>> expense)
        {
            // The first call loads the whole job register table into memory; later calls reuse it.
            if (_jobRegistersByMonth == null)
            {
                using (var context = CreateEFDataContext())
                {
                    IQueryable<PJobRegister> registers = context.GetTable<PJobRegister>();
                    _jobRegistersByMonth = registers.ToList().ToLookup(r => (r.JobId, r.Year, r.Month));
                }
            }

            // A lookup returns an empty sequence for a missing key, so a month with no register
            // rows sets all three values to zero.
            var rows = _jobRegistersByMonth[(job.JobId, month.Year, month.Month)].ToList();
            SetProperty(job, costOfSales, rows.Sum(r => r.Cost));
            SetProperty(job, income, rows.Sum(r => r.Income));
            SetProperty(job, expense, rows.Sum(r => r.Expense));
        }

        /// <summary>
        /// Writes a value through the property that a selector such as j =&gt; j.Income names. The
        /// selector's body must be a direct property access; any other shape fails at the casts.
        /// </summary>
        private static void SetProperty<T>(T target, Expression<Func<T, decimal>> selector, decimal value)
        {
            var property = (PropertyInfo)((MemberExpression)selector.Body).Member;
            property.SetValue(target, value);
        }

        /// <summary>
        /// Each budget of the given jobs (their record keys separated by commas; every job when
        /// none is given) with the job's opening balance on the account and its activity on the
        /// account for each month of this and last fiscal year, read from the job register by the
        /// account's type.
        /// </summary>
        internal IEnumerable<IRptJobsBudgetHistory> GetJobsBudgetHistoryList(string jobIds)
        {
            // Ids may be separated by commas, semicolons or spaces. A null or empty string gives
            // an empty list, which selects every job, and a part that is not a whole number makes
            // int.Parse throw.
            var ids = (jobIds ?? string.Empty)
                .Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(int.Parse)
                .ToList();
            var currentYearStart = AccountingProperties.StartOfFinancialYear;
            var lastYearStart = currentYearStart.AddYears(-1);

            using (var context = CreateEFDataContext())
            {
                IQueryable<PJobBudget> budgetTable = context.GetTable<PJobBudget>();
                IQueryable<PJobBalance> balanceTable = context.GetTable<PJobBalance>();
                IQueryable<PJobRegister> registerTable = context.GetTable<PJobRegister>();

                // The empty-list test is sent to the database along with the query, so no job
                // filter applies when no ids were given.
                var budgets = budgetTable
                    .Where(b => ids.Count == 0 || ids.Contains(b.JobId))
                    .Select(b => new { b.RecordID, b.JobId, JobNumber = b.Job.Identifier, JobName = b.Job.Name, b.AccountId, AccountNumber = b.Account.Identifier, b.Account.AccountName, b.Account.AcctType, b.Budget })
                    .ToList();
                // Balances and register rows are loaded only for jobs that have budgets.
                var jobIdsOfBudgets = budgets.Select(b => b.JobId).Distinct().ToList();
                var balances = balanceTable.Where(b => jobIdsOfBudgets.Contains(b.JobId)).ToList();
                var registers = registerTable.Where(r => jobIdsOfBudgets.Contains(r.JobId)).ToList();

                // The row's CYPeriod1 to CYPeriod12 and LYPeriod1 to LYPeriod12 properties are
                // looked up here by name. A missing name throws when the loop below reaches it.
                var properties = typeof(RptJobBudgetHistory).GetProperties().ToDictionary(p => p.Name);
                return budgets.Select(b =>
                {
                    var history = registers.Where(r => r.JobId == b.JobId && r.AccountId == b.AccountId)
                        .Select(r => new JobRegisterHistory
                        {
                            Year = r.Year, Month = r.Month, Cost = r.Cost, Expense = r.Expense, Income = r.Income,
                            Cost13Period = r.Cost13Period, Expense13Period = r.Expense13Period, Income13Period = r.Income13Period,
                        })
                        .ToList();
                    // The year-end adjustments are keyed by the year the fiscal year ends in. A
                    // year starting 1 July of year Y ends on 30 June of Y+1, so the current
                    // adjustment uses Y+1 and the last year's adjustment uses Y.
                    var row = new RptJobBudgetHistory
                    {
                        Id = b.RecordID,
                        JobId = b.JobId,
                        JobNumber = b.JobNumber,
                        JobName = b.JobName,
                        AccountNumber = b.AccountNumber,
                        AccountName = b.AccountName,
                        OpeningBalance = balances.Where(x => x.JobId == b.JobId && x.AccountId == b.AccountId).Sum(x => x.OpeningBalance),
                        Budget = b.Budget,
                        CurrentYearEndAdjustment = GetCertainJobBudgetHistory13Period(currentYearStart.AddYears(1).AddDays(-1).Year, b.AcctType, history),
                        LastYearEndAdjustment = GetCertainJobBudgetHistory13Period(currentYearStart.AddDays(-1).Year, b.AcctType, history),
                    };
                    // Period 1 is the first month of each fiscal year, so period p is p - 1 months
                    // after that year's start.
                    for (var period = 1; period <= 12; period++)
                    {
                        var thisYear = currentYearStart.AddMonths(period - 1);
                        var lastYear = lastYearStart.AddMonths(period - 1);
                        properties["CYPeriod" + period].SetValue(row, GetCertainJobBudgetHistoryPeriod(thisYear.Month, thisYear.Year, b.AcctType, history));
                        properties["LYPeriod" + period].SetValue(row, GetCertainJobBudgetHistoryPeriod(lastYear.Month, lastYear.Year, b.AcctType, history));
                    }

                    return (IRptJobsBudgetHistory)row;
                }).ToList();
            }
        }

        /// <summary>
        /// The journal lines posted up to the date (period 13 as the option says), totalled by
        /// transaction, account and side.
        /// </summary>
        private IEnumerable<GroupJournalLine> SumJournalLinesByTransactionIdAndAccountId(IEFFlatPresentationContext context, DateTime asAt, Period13Options option)
        {
            // The as-at bound is inclusive and compared with time. Lines are grouped in memory, so
            // two debit lines of one transaction on one account become a single entry, while a
            // debit and a credit stay apart.
            IQueryable<PFJournalLine> journalLines = context.GetTable<PFJournalLine>();
            IQueryable<PFJournalTransaction> journalTransactions = context.GetTable<PFJournalTransaction>();
            return (from jl in journalLines
                    join jt in journalTransactions on jl.JournalTransactionRecordId equals jt.RecordID
                    where jt.DateOccurred <= asAt
                          && (option != Period13Options.AllPeriods || !jt.Is13Period)
                          && (option != Period13Options.This13Year || jt.Is13Period)
                    select new { jl.JournalTransactionRecordId, jl.AccountRecordId, jl.IsCredit, jl.Amount })
                .ToList()
                .GroupBy(jl => new { jl.JournalTransactionRecordId, jl.AccountRecordId, jl.IsCredit })
                .Select(g => new GroupJournalLine
                {
                    JournalTransactionRecordId = g.Key.JournalTransactionRecordId,
                    AccountRecordId = g.Key.AccountRecordId,
                    IsCredit = g.Key.IsCredit,
                    Amount = g.Sum(x => x.Amount),
                })
                .ToList();
        }

        /// <summary>
        /// For the cash balance sheet: the journal lines of the sales and purchases dated up to the
        /// date, each with its amount (with the account's natural sign) and the part of it paid by
        /// then, in proportion to what the customer or supplier had paid of the whole sale or
        /// purchase.
        /// </summary>
        private IEnumerable<BusinessEventAccountPaid> GetCashBusinessEventAccounts(IEFFlatPresentationContext context,
            IEnumerable<GroupJournalLine> groupJournalLines, IEnumerable<Account> accounts, Period13Options option, DateTime asAt)
        {
            // Returns one entry per journal line that belongs to a sale or purchase dated up to
            // the date, with its paid part. Lines of any other transaction, or on an account not
            // in the list, are skipped.
            IQueryable<PFBusinessEvent> events = context.GetTable<PFBusinessEvent>();
            IQueryable<PFBusinessEventLine> eventLines = context.GetTable<PFBusinessEventLine>();
            IQueryable<PFJournalTransaction> journalTransactions = context.GetTable<PFJournalTransaction>();

            // The whole of each sale or purchase is its amount plus its tax, with missing values
            // counted as zero.
            var creditEvents = events
                .Where(be => (be.Type == PSaleEvent.PSaleEvent_TypeId || be.Type == PPurchaseEvent.PPurchaseEvent_TypeId) && be.DateOccurred <= asAt)
                .Select(be => new { be.RecordID, Total = be.CachedAmount.GetValueOrDefault() + be.CachedTaxAmount.GetValueOrDefault() })
                .ToList()
                .ToDictionary(be => be.RecordID, be => be.Total);

            // Each payment line is dated by the payment event that holds it and credited to the
            // sale or purchase it settles. Lines that name neither a sale nor a purchase fall
            // under id 0.
            var paid = (from line in eventLines
                        join be in events on line.ParentBusinessEventId equals be.RecordID
                        where be.DateOccurred <= asAt &&
                              (line.Type == PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId ||
                               line.Type == PPayBillToPurchaseEventLine.PPayBillToPurchaseEventLine_TypeId)
                        select new { SettledId = line.SaleEventId ?? line.PurchaseEventId, line.Amount })
                .ToList()
                .GroupBy(p => p.SettledId.GetValueOrDefault())
                .ToDictionary(g => g.Key, g => g.Sum(p => p.Amount.GetValueOrDefault()));

            var transactionEvents = journalTransactions
                .Where(jt => jt.BusinessEventId != null && jt.DateOccurred <= asAt)
                .Select(jt => new { jt.RecordID, jt.BusinessEventId })
                .ToList()
                .ToDictionary(jt => jt.RecordID, jt => jt.BusinessEventId.Value);

            // Two accounts with the same id would make ToDictionary throw.
            var accountTypes = accounts.ToDictionary(a => a.AccountId, a => a.AcctType);
            var result = new List<BusinessEventAccountPaid>();
            foreach (var line in groupJournalLines)
            {
                if (!line.JournalTransactionRecordId.HasValue || !line.AccountRecordId.HasValue
                    || !transactionEvents.TryGetValue(line.JournalTransactionRecordId.Value, out var eventId)
                    || !creditEvents.TryGetValue(eventId, out var total)
                    || !accountTypes.TryGetValue(line.AccountRecordId.Value, out var acctType))
                {
                    continue;
                }

                var isCreditAccount = ReportAccountBalanceHelper.IsCredit((AccountType)acctType);
                // The amount takes the account's natural sign. A credit line on a credit account
                // stays positive, and a debit line on that account becomes negative.
                var amount = line.IsCredit == isCreditAccount ? line.Amount : -line.Amount;
                paid.TryGetValue(eventId, out var paidAmount);
                // The paid share is what was paid over the total, capped at one. A zero total
                // counts as fully paid. For example, a total of 1100 with 550 paid gives 0.5, so a
                // line of 1000 is 500.00 paid. decimal.Round uses banker's rounding by default.
                var paidShare = total == decimal.Zero ? decimal.One : Math.Min(decimal.One, paidAmount / total);
                result.Add(new BusinessEventAccountPaid
                {
                    AccountId = line.AccountRecordId,
                    Amount = amount,
                    PaidAmount = decimal.Round(amount * paidShare, 2),
                });
            }

            return result;
        }
    }
}
