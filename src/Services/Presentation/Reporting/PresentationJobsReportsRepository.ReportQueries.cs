/*
 * Reads the job reports from two EF contexts. Budget analysis and profit and loss read job
 * budgets, balances and register rows through a context the caller passes in. Activity,
 * exceptions, transactions and reimbursable expenses each open and dispose their own flat context
 * and read journal lines, business event lines, or order and quote lines. Each report runs one
 * filtered query, materializes it with ToList, and then does the rest in memory: period 13
 * filtering, lookups into accounts, jobs and cards loaded into dictionaries keyed by record id,
 * projection and sorting. Date ranges take both end days whole by comparing below the midnight
 * after the to-date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The job reports that read the job budgets, the job register and the journal lines allocated
    /// to jobs: budget analysis, profit and loss, activity, exceptions, transactions and
    /// reimbursable expenses.
    /// </summary>
    public partial class PresentationJobsReportsRepository
    {
        /// <summary>
        /// Business event type values compared with BusinessEvent.Type. SaleEventType also decides
        /// whether an invoice exception line is marked Sales or Purchases.
        /// </summary>
        private const int CashPaymentEventType = 4;
        private const int CashReceiptEventType = 5;
        private const int SaleEventType = 6;
        private const int PurchaseEventType = 7;

        #region Budget analysis

        /// <summary>
        /// Each profit and loss account of each job (all jobs when the list is empty) that has a
        /// budget or a balance: the budget, the budget adjusted by the job's percent completed,
        /// the actual (current) balance and the actual less the adjusted budget.
        /// </summary>
        private List<RptJobBudgetAnalysis> GetNonConsolidatedJobBudgetAnalysis(IEFPresentationContext dataContext, IEnumerable<int> jobList)
        {
            // Listed once so the same ids serve both queries; an empty list makes the
            // "jobIds.Count == 0" test true, so every job's rows are read.
            var jobIds = jobList.ToList();
            IQueryable<PJobBudget> budgetTable = dataContext.GetTable<PJobBudget>();
            IQueryable<PJobBalance> balanceTable = dataContext.GetTable<PJobBalance>();
            IQueryable<PJob> jobTable = dataContext.GetTable<PJob>();
            IQueryable<PAccount> accountTable = dataContext.GetTable<PAccount>();

            // Budgets are summed per (job, account) pair in memory, so several budget rows for one
            // pair add up into one figure.
            var budgets = budgetTable.Where(b => jobIds.Count == 0 || jobIds.Contains(b.JobId))
                .Select(b => new { b.JobId, b.AccountId, b.Budget }).ToList()
                .GroupBy(b => (b.JobId, b.AccountId)).ToDictionary(g => g.Key, g => g.Sum(b => b.Budget));
            // Actual is the sum of CurrentBalance per (job, account) pair, built the same way as
            // the budgets.
            var actuals = balanceTable.Where(b => jobIds.Count == 0 || jobIds.Contains(b.JobId))
                .Select(b => new { b.JobId, b.AccountId, b.CurrentBalance }).ToList()
                .GroupBy(b => (b.JobId, b.AccountId)).ToDictionary(g => g.Key, g => g.Sum(b => b.CurrentBalance));
            // All jobs are loaded, not just the filtered ones, with parent job and card included
            // for CreateRptJob.
            var jobs = jobTable.Include(j => j.ParentPtrJob).Include(j => j.Card).ToList().ToDictionary(j => j.RecordID);
            var accounts = accountTable.ToList().ToDictionary(a => a.RecordID);

            // The union keeps a pair that has only a budget or only a balance; the missing side
            // reads as 0 below. Balance sheet accounts are dropped, and an account id missing from
            // the accounts map throws here.
            var keys = budgets.Keys.Union(actuals.Keys)
                .Where(k => !BalanceSheetTypes.Contains(accounts[k.AccountId].AcctType))
                .ToList();

            // Rows are ordered by the job's identifier, looked up again by the row's Job.Id, and
            // then by account identifier.
            return keys.Select(k =>
                {
                    var job = jobs[k.JobId];
                    var account = accounts[k.AccountId];
                    // TryGetValue leaves the out value at 0 when the pair has no budget or no
                    // balance.
                    budgets.TryGetValue(k, out var budget);
                    actuals.TryGetValue(k, out var actual);
                    // The budget is scaled by percent completed and rounded to cents with
                    // decimal's default banker's rounding. For example, a budget of 1,000 at 37.5
                    // percent gives 375.00, and an actual of 400 then gives a difference of 25.00.
                    var adjustedBudget = Math.Round(budget * (decimal)job.PercentCompleted / 100m, 2);
                    return new RptJobBudgetAnalysis
                    {
                        Account = ToRptAccountSummary(account),
                        Job = PresentationDomainReportEntityFactory.CreateRptJob(job),
                        Budget = budget,
                        AdjustedBudget = adjustedBudget,
                        Actual = actual,
                        Difference = actual - adjustedBudget
                    };
                })
                .OrderBy(r => jobs[r.Job.Id].Identifier).ThenBy(r => r.Account.Identifier)
                .ToList();
        }

        /// <summary>
        /// The rows of the non-consolidated analysis summed by account over the jobs: one row an
        /// account, with no job.
        /// </summary>
        private List<RptJobBudgetAnalysis> GetConsolidatedJobBudgetAnalysis(IEFPresentationContext dataContext, IEnumerable<int> jobList)
        {
            // Rows are grouped by account id across all jobs, so Job stays unset and Account comes
            // from the group's first row. Each figure is a plain sum; for example, two jobs with
            // adjusted budgets 375 and 125 give 500. The summed Difference equals summed Actual
            // less summed AdjustedBudget.
            return GetNonConsolidatedJobBudgetAnalysis(dataContext, jobList)
                .GroupBy(r => r.Account.Id)
                .Select(g => new RptJobBudgetAnalysis
                {
                    Account = g.First().Account,
                    Budget = g.Sum(r => r.Budget),
                    AdjustedBudget = g.Sum(r => r.AdjustedBudget),
                    Actual = g.Sum(r => r.Actual),
                    Difference = g.Sum(r => r.Difference)
                })
                .OrderBy(r => r.Account.Identifier)
                .ToList();
        }

        private static RptAccountSummary ToRptAccountSummary(PAccount account)
        {
            return new RptAccountSummary(account.RecordID, account.Identifier, account.AccountName, account.AcctType, account.SubAcctType,
                account.ChartLevel, account.IsHeader, account.IsVisible, account.ParentPtr, false);
        }

        #endregion

        #region Profit and loss

        /// <summary>
        /// Each profit and loss account of each job (all jobs when the list is empty) from the job
        /// register: its amount in the months of the range, in the months from the first day of
        /// the fiscal year to the end of the range, and its opening balance on the job, with period
        /// 13 amounts as the option says. Rows that are zero throughout are left out.
        /// </summary>
        private IEnumerable<RptJobProfitAndLoss> GetNonConsolidatedJobProfitAndLoss(IEFPresentationContext dataContext, IEnumerable<int> jobList, DateTime fromDate, DateTime firstDateOfFiscalYear, DateTime toDate, Period13Options option)
        {
            // As in the budget analysis, an empty list means every job.
            var jobIds = jobList.ToList();
            IQueryable<PJobRegister> registerTable = dataContext.GetTable<PJobRegister>();
            IQueryable<PJobBalance> balanceTable = dataContext.GetTable<PJobBalance>();
            IQueryable<PJob> jobTable = dataContext.GetTable<PJob>();
            IQueryable<PAccount> accountTable = dataContext.GetTable<PAccount>();

            // All register rows for the jobs are grouped into a lookup by (job, account). A key
            // that comes only from the openings gets an empty sequence from the lookup, so its
            // period sums are 0.
            var registers = registerTable.Where(r => jobIds.Count == 0 || jobIds.Contains(r.JobId)).ToList()
                .ToLookup(r => (r.JobId, r.AccountId));
            // The opening balance is the sum of OpeningBalance per (job, account) pair.
            var openings = balanceTable.Where(b => jobIds.Count == 0 || jobIds.Contains(b.JobId))
                .Select(b => new { b.JobId, b.AccountId, b.OpeningBalance }).ToList()
                .GroupBy(b => (b.JobId, b.AccountId)).ToDictionary(g => g.Key, g => g.Sum(b => b.OpeningBalance));
            var jobs = jobTable.Include(j => j.ParentPtrJob).Include(j => j.Card).ToList().ToDictionary(j => j.RecordID);
            var accounts = accountTable.ToList().ToDictionary(a => a.RecordID);

            // The union keeps pairs that have register rows, an opening balance, or both. Balance
            // sheet accounts are dropped as in the budget analysis.
            var keys = registers.Select(g => g.Key).Union(openings.Keys)
                .Where(k => !BalanceSheetTypes.Contains(accounts[k.AccountId].AcctType))
                .ToList();

            // Both sums use the same register rows and the same per-type amount rule; only the
            // month range differs. SelectedPeriod runs from fromDate, and YearToDate from the
            // fiscal year's first day, each to toDate.
            return keys.Select(k =>
                {
                    var account = accounts[k.AccountId];
                    var rows = registers[k];
                    openings.TryGetValue(k, out var opening);
                    return new RptJobProfitAndLoss
                    {
                        Account = ToRptAccountSummary(account),
                        Job = PresentationDomainReportEntityFactory.CreateRptJob(jobs[k.JobId]),
                        SelectedPeriod = rows.Where(r => InMonths(r, fromDate, toDate)).Sum(r => RegisterAmount(r, (AccountType)account.AcctType, option)),
                        YearToDate = rows.Where(r => InMonths(r, firstDateOfFiscalYear, toDate)).Sum(r => RegisterAmount(r, (AccountType)account.AcctType, option)),
                        BeginningBalance = opening
                    };
                })
                .Where(r => r.SelectedPeriod != 0 || r.YearToDate != 0 || r.BeginningBalance != 0)
                .OrderBy(r => jobs[r.Job.Id].Identifier).ThenBy(r => r.Account.Identifier)
                .ToList();
        }

        /// <summary>
        /// The comparison is by year and month only. Month 4 of year Y encodes as Y*100+4, so a
        /// range starting on day 15 of a month still takes that whole month.
        /// </summary>
        private static bool InMonths(PJobRegister register, DateTime from, DateTime to)
        {
            var month = register.Year * 100 + register.Month;
            return month >= from.Year * 100 + from.Month && month <= to.Year * 100 + to.Month;
        }

        /// <summary>
        /// A job register row's amount for an account of the type: the income, cost or expense
        /// column, its ordinary amount, its period 13 amount or both as the option says.
        /// </summary>
        private static decimal RegisterAmount(PJobRegister register, AccountType accountType, Period13Options option)
        {
            // Income and other income read the income columns, cost of sales the cost columns, and
            // expense and other expense the expense columns. Any other account type contributes 0.
            decimal amount, amount13;
            switch (accountType)
            {
                case AccountType.Income:
                case AccountType.OtherIncome: amount = register.Income; amount13 = register.Income13Period; break;
                case AccountType.CostOfSales: amount = register.Cost; amount13 = register.Cost13Period; break;
                case AccountType.Expense:
                case AccountType.OtherExpense: amount = register.Expense; amount13 = register.Expense13Period; break;
                default: return decimal.Zero;
            }

            // The ordinary and period 13 amounts are each gated by IsIncluded, with false for the
            // ordinary amount and true for the period 13 amount. The result is one of them, both
            // added, or 0.
            return (ReportAccountBalanceHelper.IsIncluded(false, option) ? amount : decimal.Zero)
                   + (ReportAccountBalanceHelper.IsIncluded(true, option) ? amount13 : decimal.Zero);
        }

        #endregion

        #region Activity

        /// <summary>A journal line allocated to a job, with what the job reports show of it.</summary>
        private class JobLine
        {
            public int JournalLineId;
            public int JobId;
            public int AccountId;
            public int? BusinessEventId;
            /// <summary>
            /// Cast to int? so a transaction with no business event gives null.
            /// </summary>
            public int? EventType;
            public int JournalType;
            public string EventIdentifier;
            public DateTime DateOccurred;
            public DateTime SessionDate;
            public bool Is13Period;
            public string Memo;
            public string ReferenceForCard;
            public string Comment;
            public DateTime? PromisedDate;
            public int? ShippingMethodId;
            public int? CardId;
            public int? CategoryId;
            public int? ForeignCurrencyId;
            public string ForeignCurrencyCode;
            public int UserId;
            public int? PaymentDetailsId;
            /// <summary>
            /// Amount is unsigned as stored. IsCredit tells the side, and each report splits or
            /// signs it.
            /// </summary>
            public bool IsCredit;
            public decimal Amount;
        }

        /// <summary>
        /// The journal lines allocated to a job, dated between the two days (both included), that
        /// the period 13 option lets through, in date order.
        /// </summary>
        private static List<JobLine> GetJobLines(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            // The upper bound is the midnight after toDate, compared exclusively, so lines at any
            // time on toDate are kept; a toDate carrying a time of day still takes the whole day.
            var end = toDate.Date.AddDays(1);
            IQueryable<PFJournalLine> journalLines = context.GetTable<PFJournalLine>();
            // Only lines with both a job and an account are read. Memo falls back to the
            // transaction description when the business event has none. The period 13 option is
            // applied in memory after the query, and lines are then ordered by date and line id.
            return journalLines
                .Where(jl => jl.JobId != null && jl.AccountRecordId != null &&
                             jl.JournalTransaction.DateOccurred >= fromDate.Date && jl.JournalTransaction.DateOccurred < end)
                .Select(jl => new JobLine
                {
                    JournalLineId = jl.RecordID,
                    JobId = jl.JobId.Value,
                    AccountId = jl.AccountRecordId.Value,
                    BusinessEventId = jl.JournalTransaction.BusinessEventId,
                    EventType = (int?)jl.JournalTransaction.BusinessEvent.Type,
                    JournalType = jl.JournalTransaction.JournalType,
                    EventIdentifier = jl.JournalTransaction.EventIdentifier,
                    DateOccurred = jl.JournalTransaction.DateOccurred.Value,
                    SessionDate = jl.JournalTransaction.AuditDateOccurred,
                    Is13Period = jl.JournalTransaction.Is13Period,
                    Memo = jl.JournalTransaction.BusinessEvent.Memo ?? jl.JournalTransaction.Description,
                    ReferenceForCard = jl.JournalTransaction.BusinessEvent.ReferenceForCard,
                    Comment = jl.JournalTransaction.BusinessEvent.Comment,
                    PromisedDate = jl.JournalTransaction.BusinessEvent.PromisedDate,
                    ShippingMethodId = jl.JournalTransaction.BusinessEvent.ShippingMethodId,
                    CardId = jl.JournalTransaction.BusinessEvent.CardId,
                    CategoryId = jl.JournalTransaction.BusinessEvent.CategoryId,
                    ForeignCurrencyId = jl.JournalTransaction.ForeignCurrencyId,
                    ForeignCurrencyCode = jl.JournalTransaction.ForeignCurrencyCode,
                    UserId = jl.JournalTransaction.UserId,
                    PaymentDetailsId = jl.JournalTransaction.BusinessEvent.PaymentDetailsId,
                    IsCredit = jl.IsCredit,
                    Amount = jl.Amount,
                })
                .ToList()
                .Where(l => ReportAccountBalanceHelper.IsIncluded(l.Is13Period, option))
                .OrderBy(l => l.DateOccurred).ThenBy(l => l.JournalLineId)
                .ToList();
        }

        /// <summary>
        /// The job lines of the activity reports that pass every filter given (a null or empty
        /// filter, sourceJournal 0 and a null bound let everything through); lines on balance
        /// sheet accounts only with includeBalanceSheetAccounts.
        /// </summary>
        private List<JobLine> GetJobActivityLines(IEFFlatPresentationContext context, IDictionary<int, PFAccount> accounts, IDictionary<int, PFJob> jobs,
            DateTime fromDate, DateTime toDate, Period13Options option, bool includeBalanceSheetAccounts, IEnumerable<int> jobsFilter, IEnumerable<int> accountsFilter,
            int sourceJournal, decimal? amountFilterFrom, decimal? amountFilterTo, string idFilterFrom, string idFilterTo, string memoPayee,
            DateTime? sessionDateFrom, DateTime? sessionDateTo, IEnumerable<int> categoriesFilter, IEnumerable<int> cardsFilter,
            IEnumerable<int> linkedCustomerFilter, IEnumerable<int> currenciesFilter, IEnumerable<int> usersFilter)
        {
            // A null filter becomes an empty list, and an empty list lets every line through for
            // that field.
            var jobIds = jobsFilter?.ToList() ?? new List<int>();
            var accountIds = accountsFilter?.ToList() ?? new List<int>();
            var categoryIds = categoriesFilter?.ToList() ?? new List<int>();
            var cardIds = cardsFilter?.ToList() ?? new List<int>();
            var customerIds = linkedCustomerFilter?.ToList() ?? new List<int>();
            var currencyIds = currenciesFilter?.ToList() ?? new List<int>();
            var userIds = usersFilter?.ToList() ?? new List<int>();

            // All filters are applied in memory to the job lines. Amount bounds compare the
            // unsigned amount. The identifier bounds go through IdentifierComparer with the bound
            // first and a null identifier read as an empty string. The memo test is a
            // case-insensitive substring match. Session date bounds compare the full timestamp, so
            // a to-bound at midnight drops later times that day. A line with no category, card or
            // currency fails a non-empty filter on it. The linked customer filter reads the job's
            // customer card.
            return GetJobLines(context, fromDate, toDate, option)
                .Where(l => (includeBalanceSheetAccounts || !BalanceSheetTypes.Contains(accounts[l.AccountId].AcctType)) &&
                            (jobIds.Count == 0 || jobIds.Contains(l.JobId)) &&
                            (accountIds.Count == 0 || accountIds.Contains(l.AccountId)) &&
                            (sourceJournal == (int)SourceJournalTypes.All || l.JournalType == sourceJournal) &&
                            (amountFilterFrom == null || l.Amount >= amountFilterFrom) &&
                            (amountFilterTo == null || l.Amount <= amountFilterTo) &&
                            (string.IsNullOrEmpty(idFilterFrom) || IdentifierComparer(idFilterFrom, l.EventIdentifier ?? string.Empty) >= 0) &&
                            (string.IsNullOrEmpty(idFilterTo) || IdentifierComparer(idFilterTo, l.EventIdentifier ?? string.Empty) <= 0) &&
                            (string.IsNullOrEmpty(memoPayee) || (l.Memo ?? string.Empty).IndexOf(memoPayee, StringComparison.OrdinalIgnoreCase) >= 0) &&
                            (sessionDateFrom == null || l.SessionDate >= sessionDateFrom) &&
                            (sessionDateTo == null || l.SessionDate <= sessionDateTo) &&
                            (categoryIds.Count == 0 || (l.CategoryId.HasValue && categoryIds.Contains(l.CategoryId.Value))) &&
                            (cardIds.Count == 0 || (l.CardId.HasValue && cardIds.Contains(l.CardId.Value))) &&
                            (customerIds.Count == 0 || (jobs[l.JobId].CustomerCardId.HasValue && customerIds.Contains(jobs[l.JobId].CustomerCardId.Value))) &&
                            (currencyIds.Count == 0 || (l.ForeignCurrencyId.HasValue && currencyIds.Contains(l.ForeignCurrencyId.Value))) &&
                            (userIds.Count == 0 || userIds.Contains(l.UserId)))
                .ToList();
        }

        /// <summary>
        /// For Job Activity Summary: the debits and credits of each account of each job over the
        /// lines that pass the filters.
        /// </summary>
        public IEnumerable<IRptJobActivitySummary> GetJobActivitySummary(DateTime fromDate, DateTime toDate, Period13Options option, bool includeBalanceSheetAccounts,
            IEnumerable<int> jobsFilter, IEnumerable<int> accountsFilter, int sourceJournal, decimal? amountFilterFrom, decimal? amountFilterTo,
            string idFilterFrom, string idFilterTo, string memoPayee, DateTime? sessionDateFrom, DateTime? sessionDateTo, IEnumerable<int> categoriesFilter,
            IEnumerable<int> cardsFilter, IEnumerable<int> linkedCustomerFilter, IEnumerable<int> currenciesFilter, IEnumerable<int> usersFilter)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // All accounts and all jobs are loaded; the filters and the projection index into
                // them.
                var accounts = LoadFlatAccounts(context);
                var jobs = LoadFlatJobs(context);
                var lines = GetJobActivityLines(context, accounts, jobs, fromDate, toDate, option, includeBalanceSheetAccounts, jobsFilter, accountsFilter,
                    sourceJournal, amountFilterFrom, amountFilterTo, idFilterFrom, idFilterTo, memoPayee, sessionDateFrom, sessionDateTo,
                    categoriesFilter, cardsFilter, linkedCustomerFilter, currenciesFilter, usersFilter);

                // A counter that numbers the rows 1, 2, 3 in their final order.
                var id = 0;
                // Lines are grouped per (job, account). Debit sums the non-credit amounts and
                // Credit the credit amounts, both unsigned, so one debit of 100 and one credit of
                // 40 give Debit 100 and Credit 40. Has13PeriodRecord is set when any line of the
                // group is period 13. Ids are given after the sort.
                return lines
                    .GroupBy(l => (l.JobId, l.AccountId))
                    .Select(g => new RptJobActivitySummary
                    {
                        Account = accounts[g.Key.AccountId].ToRptAccountSummary(),
                        Job = PresentationDomainReportEntityFactory.CreateRptJob(jobs[g.Key.JobId]),
                        Debit = g.Where(l => !l.IsCredit).Sum(l => l.Amount),
                        Credit = g.Where(l => l.IsCredit).Sum(l => l.Amount),
                        Has13PeriodRecord = g.Any(l => l.Is13Period)
                    })
                    .OrderBy(r => jobs[r.Job.Id].Identifier).ThenBy(r => r.Account.Identifier)
                    .ToList()
                    .Select(r =>
                    {
                        r.Id = ++id;
                        return r;
                    })
                    .ToList<IRptJobActivitySummary>();
            }
        }

        /// <summary>
        /// For Job Activity Detail: each line that passes the filters, with its account, job,
        /// card and the allocation memo of the line of its transaction.
        /// </summary>
        public IEnumerable<IRptJobActivityDetail> GetJobActivityDetail(DateTime fromDate, DateTime toDate, Period13Options option, bool includeBalanceSheetAccounts,
            IEnumerable<int> jobsFilter, IEnumerable<int> accountsFilter, int sourceJournal, decimal? amountFilterFrom, decimal? amountFilterTo,
            string idFilterFrom, string idFilterTo, string memoPayee, DateTime? sessionDateFrom, DateTime? sessionDateTo, IEnumerable<int> categoriesFilter,
            IEnumerable<int> cardsFilter, IEnumerable<int> linkedCustomerFilter, IEnumerable<int> currenciesFilter, IEnumerable<int> usersFilter)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var accounts = LoadFlatAccounts(context);
                var jobs = LoadFlatJobs(context);
                var lines = GetJobActivityLines(context, accounts, jobs, fromDate, toDate, option, includeBalanceSheetAccounts, jobsFilter, accountsFilter,
                    sourceJournal, amountFilterFrom, amountFilterTo, idFilterFrom, idFilterTo, memoPayee, sessionDateFrom, sessionDateTo,
                    categoriesFilter, cardsFilter, linkedCustomerFilter, currenciesFilter, usersFilter);
                // Allocation memos are keyed by the string "event-job".
                var memos = GetAllocationMemoList(context, fromDate, toDate);
                // Only the cards named by the kept lines are loaded.
                var cards = LoadFlatCards(context, lines.Where(l => l.CardId.HasValue).Select(l => l.CardId.Value));

                return lines
                    .Select(l =>
                    {
                        // A line without a card looks up key 0; when no card is found, card stays
                        // null.
                        cards.TryGetValue(l.CardId.GetValueOrDefault(), out var card);
                        var address = card.GetCardAddress(1);
                        // The key is event id, dash, job id. For example, event 42 on job 7 gives
                        // "42-7", and a line with no business event gives "-7".
                        memos.TryGetValue(string.Format("{0}-{1}", l.BusinessEventId, l.JobId), out var memo);
                        return new RptJobActivityDetail
                        {
                            Id = l.JournalLineId,
                            JournalType = (SourceJournalTypes)l.JournalType,
                            AllocationMemo = memo,
                            Is13Period = l.Is13Period,
                            IsCredit = l.IsCredit,
                            Amount = l.Amount,
                            BusinessEventId = l.BusinessEventId,
                            Identifier = l.EventIdentifier,
                            Date = l.DateOccurred,
                            Memo = l.Memo,
                            InvoicesOrPO = l.ReferenceForCard,
                            CategoryId = l.CategoryId,
                            SessionDate = l.SessionDate,
                            ForeignCurrencyId = l.ForeignCurrencyId,
                            ForeignCurrencyCode = l.ForeignCurrencyCode,
                            Account = accounts[l.AccountId].ToRptAccountSummary(),
                            Job = PresentationDomainReportEntityFactory.CreateRptJob(jobs[l.JobId]),
                            CardId = l.CardId,
                            CardName = card.GetCardNameLastCommaFirst(),
                            Address = FormatAddress(address),
                            ShippingAddress = FormatAddress(card.GetCardAddress(2)),
                            Phone = address?.Phone1,
                            Fax = address?.Fax,
                            Notes = card?.Notes
                        };
                    })
                    .ToList<IRptJobActivityDetail>();
            }
        }

        #endregion

        #region Exceptions

        /// <summary>
        /// The lines of the receipts and disbursements (transactionType Receipts or Disbursements
        /// takes that journal only, any other value both) dated in the range that the option lets
        /// through and that name no job, balance sheet lines among them; each with its place among
        /// the lines of its transaction and its amount signed (credits negative).
        /// </summary>
        public IEnumerable<IRptJobExceptionsCash> GetJobExceptionsCashList(DateTime fromDate, DateTime toDate, int transactionType, Period13Options option)
        {
            // Receipts or Disbursements selects that journal alone; any other value takes both.
            var journals = transactionType == (int)SourceJournalTypes.Receipts || transactionType == (int)SourceJournalTypes.Disbursements
                ? new List<int> { transactionType }
                : new List<int> { (int)SourceJournalTypes.Receipts, (int)SourceJournalTypes.Disbursements };
            // The midnight after toDate, compared exclusively, keeps the whole last day.
            var end = toDate.Date.AddDays(1);
            using (var context = CreateEFFlatDataContext())
            {
                var accounts = LoadFlatAccounts(context);
                IQueryable<PFJournalLine> journalLines = context.GetTable<PFJournalLine>();
                // Only lines with an account but no job are read. Amount is signed here, so a
                // credit of 50 becomes -50. The period 13 option is applied after the query, and
                // lines are ordered by date and record id.
                var lines = journalLines
                    .Where(jl => jl.JobId == null && jl.AccountRecordId != null && journals.Contains(jl.JournalTransaction.JournalType) &&
                                 jl.JournalTransaction.DateOccurred >= fromDate.Date && jl.JournalTransaction.DateOccurred < end)
                    .Select(jl => new
                    {
                        jl.RecordID,
                        TransactionId = jl.JournalTransactionRecordId.Value,
                        EventId = jl.JournalTransaction.BusinessEventId,
                        Date = jl.JournalTransaction.DateOccurred.Value,
                        IdNumber = jl.JournalTransaction.EventIdentifier,
                        AccountId = jl.AccountRecordId.Value,
                        jl.JournalTransaction.BusinessEvent.CardId,
                        Amount = jl.IsCredit ? -jl.Amount : jl.Amount,
                        Memo = jl.JournalTransaction.BusinessEvent.Memo ?? jl.JournalTransaction.Description,
                        jl.JournalTransaction.Is13Period,
                        jl.JournalTransaction.JournalType
                    })
                    .ToList()
                    .Where(l => ReportAccountBalanceHelper.IsIncluded(l.Is13Period, option))
                    .OrderBy(l => l.Date).ThenBy(l => l.RecordID)
                    .ToList();
                // Cards are loaded once, for the ids the kept lines name.
                var cards = LoadFlatCards(context, lines.Where(l => l.CardId.HasValue).Select(l => l.CardId.Value));
                var transactionIds = lines.Select(l => l.TransactionId).Distinct().ToList();
                var lineNumbers = journalLines.Where(jl => transactionIds.Contains(jl.JournalTransactionRecordId.Value))
                    .Select(jl => new { jl.RecordID, TransactionId = jl.JournalTransactionRecordId.Value }).ToList()
                    .GroupBy(jl => jl.TransactionId)
                    .SelectMany(g => g.OrderBy(jl => jl.RecordID).Select((jl, index) => (jl.RecordID, Number: index + 1)))
                    .ToDictionary(jl => jl.RecordID, jl => jl.Number);

                // Ids run 1, 2, 3 in the date order of the lines.
                var id = 0;
                return lines.Select(l =>
                    {
                        cards.TryGetValue(l.CardId.GetValueOrDefault(), out var card);
                        return new RptJobExceptionsCash
                        {
                            Id = ++id,
                            EventId = l.EventId.GetValueOrDefault(),
                            Date = l.Date,
                            IdNumber = l.IdNumber,
                            Account = accounts[l.AccountId].ToRptAccountSummary(),
                            Name = card.GetCardNameLastCommaFirst(),
                            Amount = l.Amount,
                            Memo = l.Memo,
                            IsP13 = l.Is13Period,
                            JournalType = (SourceJournalTypes)l.JournalType,
                            LineNumber = lineNumbers[l.RecordID],
                            CardId = l.CardId
                        };
                    })
                    .ToList<IRptJobExceptionsCash>();
            }
        }

        /// <summary>
        /// The lines of the sales and purchases (type Sales or Purchases takes that side only, any
        /// other value both) dated in the range that name no job, with the status of their
        /// invoice: closed when nothing is left to pay, otherwise open. Open and Closed take those
        /// invoices only, BackOrder the invoices with a back order, any other status all.
        /// </summary>
        private IEnumerable<RptJobExceptionsInvoice> GetJobExceptionsInvoiceForSalePurchaseEvent(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate, SourceJournalTypes type, SalePurchaseReportStatus status)
        {
            // Sales or Purchases selects that event type alone; any other value takes both.
            var eventTypes = type == SourceJournalTypes.Sales ? new List<int> { SaleEventType }
                : type == SourceJournalTypes.Purchases ? new List<int> { PurchaseEventType }
                : new List<int> { SaleEventType, PurchaseEventType };
            var end = toDate.Date.AddDays(1);
            IQueryable<PFBusinessEventLine> lineTable = dataContext.GetTable<PFBusinessEventLine>();
            // Only lines with an account but no job are read. Balance is the cached amount plus
            // cached tax less the applied amount, with each null as 0. For example, 100 + 10 - 110
            // gives 0, so the invoice counts as closed below.
            var lines = lineTable
                .Where(l => l.JobId == null && l.AccountId != null && eventTypes.Contains(l.BusinessEvent.Type) &&
                            l.BusinessEvent.DateOccurred >= fromDate.Date && l.BusinessEvent.DateOccurred < end)
                .Select(l => new InvoiceLine
                {
                    EventId = l.BusinessEvent.RecordID,
                    EventType = l.BusinessEvent.Type,
                    Date = l.BusinessEvent.DateOccurred,
                    IdNumber = l.BusinessEvent.Description,
                    CardId = l.BusinessEvent.CardId,
                    Amount = l.Amount,
                    Memo = l.BusinessEvent.Memo,
                    AccountId = l.AccountId.Value,
                    ReferenceForCard = l.BusinessEvent.ReferenceForCard,
                    SalesPersonId = l.BusinessEvent.SalesPersonId,
                    Comments = l.BusinessEvent.Comment,
                    ShippingMethodId = l.BusinessEvent.ShippingMethodId,
                    PromisedDate = l.BusinessEvent.PromisedDate,
                    LineNumber = l.LineNumber,
                    Balance = (l.BusinessEvent.CachedAmount ?? 0) + (l.BusinessEvent.CachedTaxAmount ?? 0) - (l.BusinessEvent.AppliedAmount ?? 0)
                })
                .ToList();

            IQueryable<PFSaleOrder> saleOrders = dataContext.GetTable<PFSaleOrder>();
            IQueryable<PFPurchaseOrder> purchaseOrders = dataContext.GetTable<PFPurchaseOrder>();
            // Collects the event ids that sale orders and purchase orders name as back ordered,
            // joined into one list and matched by event id alone.
            var backOrdered = saleOrders.Where(o => o.BackOrderedSaleEventId != null).Select(o => o.BackOrderedSaleEventId.Value).ToList()
                .Concat(purchaseOrders.Where(o => o.BackOrderedPurchaseEventId != null).Select(o => o.BackOrderedPurchaseEventId.Value).ToList())
                .ToList();

            // Status and journal type are set in memory from the balance and the event type; an
            // event type other than sale reads as Purchases.
            foreach (var line in lines)
            {
                line.Status = line.Balance == 0 ? SalePurchaseReportStatus.Closed : SalePurchaseReportStatus.Open;
                line.JournalType = line.EventType == SaleEventType ? SourceJournalTypes.Sales : SourceJournalTypes.Purchases;
            }

            // Open and Closed keep lines with that status. BackOrder keeps lines whose event is in
            // the back-ordered list. Any other status passes everything; for example, Orders fails
            // the first test and then passes "status != BackOrder".
            return ToJobExceptionsInvoice(dataContext, lines.Where(l =>
                status == SalePurchaseReportStatus.Open || status == SalePurchaseReportStatus.Closed ? l.Status == status
                : status != SalePurchaseReportStatus.BackOrder || backOrdered.Contains(l.EventId)));
        }

        /// <summary>
        /// Sale order lines get journal Sales and status Orders. EventType and Balance keep their
        /// defaults of 0.
        /// </summary>
        private IEnumerable<RptJobExceptionsInvoice> GetJobExceptionsInvoiceForSaleOrder(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate)
        {
            var end = toDate.Date.AddDays(1);
            IQueryable<PFSaleOrderLine> lineTable = dataContext.GetTable<PFSaleOrderLine>();
            return ToJobExceptionsInvoice(dataContext, lineTable
                .Where(l => l.JobId == null && l.AccountId != null && l.SaleOrder.DateOccurred >= fromDate.Date && l.SaleOrder.DateOccurred < end)
                .Select(l => new InvoiceLine
                {
                    EventId = l.SaleOrder.RecordID,
                    Date = l.SaleOrder.DateOccurred,
                    IdNumber = l.SaleOrder.Description,
                    CardId = l.SaleOrder.CardId,
                    Amount = l.Amount,
                    Memo = l.SaleOrder.Memo,
                    AccountId = l.AccountId.Value,
                    ReferenceForCard = l.SaleOrder.ReferenceForCard,
                    SalesPersonId = l.SaleOrder.SalesPersonId,
                    Comments = l.SaleOrder.Comment,
                    ShippingMethodId = l.SaleOrder.ShippingMethodId,
                    PromisedDate = l.SaleOrder.PromisedDate,
                    LineNumber = l.LineNumber,
                    JournalType = SourceJournalTypes.Sales,
                    Status = SalePurchaseReportStatus.Orders
                })
                .ToList());
        }

        /// <summary>
        /// Purchase order lines get journal Purchases and status Orders. No salesperson is read, so
        /// SalesPersonId stays null.
        /// </summary>
        private IEnumerable<RptJobExceptionsInvoice> GetJobExceptionsInvoiceForPurchaseOrder(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate)
        {
            var end = toDate.Date.AddDays(1);
            IQueryable<PFPurchaseOrderLine> lineTable = dataContext.GetTable<PFPurchaseOrderLine>();
            return ToJobExceptionsInvoice(dataContext, lineTable
                .Where(l => l.JobId == null && l.AccountId != null && l.PurchaseOrder.DateOccurred >= fromDate.Date && l.PurchaseOrder.DateOccurred < end)
                .Select(l => new InvoiceLine
                {
                    EventId = l.PurchaseOrder.RecordID,
                    Date = l.PurchaseOrder.DateOccurred,
                    IdNumber = l.PurchaseOrder.Description,
                    CardId = l.PurchaseOrder.CardId,
                    Amount = l.Amount,
                    Memo = l.PurchaseOrder.Memo,
                    AccountId = l.AccountId.Value,
                    ReferenceForCard = l.PurchaseOrder.ReferenceForCard,
                    Comments = l.PurchaseOrder.Comment,
                    ShippingMethodId = l.PurchaseOrder.ShippingMethodId,
                    PromisedDate = l.PurchaseOrder.PromisedDate,
                    LineNumber = l.LineNumber,
                    JournalType = SourceJournalTypes.Purchases,
                    Status = SalePurchaseReportStatus.Orders
                })
                .ToList());
        }

        /// <summary>
        /// Sale quote lines get journal Sales and status Quotes.
        /// </summary>
        private IEnumerable<RptJobExceptionsInvoice> GetJobExceptionsInvoiceForSaleQuote(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate)
        {
            var end = toDate.Date.AddDays(1);
            IQueryable<PFSaleQuoteLine> lineTable = dataContext.GetTable<PFSaleQuoteLine>();
            return ToJobExceptionsInvoice(dataContext, lineTable
                .Where(l => l.JobId == null && l.AccountId != null && l.SaleQuote.DateOccurred >= fromDate.Date && l.SaleQuote.DateOccurred < end)
                .Select(l => new InvoiceLine
                {
                    EventId = l.SaleQuote.RecordID,
                    Date = l.SaleQuote.DateOccurred,
                    IdNumber = l.SaleQuote.Description,
                    CardId = l.SaleQuote.CardId,
                    Amount = l.Amount,
                    Memo = l.SaleQuote.Memo,
                    AccountId = l.AccountId.Value,
                    ReferenceForCard = l.SaleQuote.ReferenceForCard,
                    SalesPersonId = l.SaleQuote.SalesPersonId,
                    Comments = l.SaleQuote.Comment,
                    ShippingMethodId = l.SaleQuote.ShippingMethodId,
                    PromisedDate = l.SaleQuote.PromisedDate,
                    LineNumber = l.LineNumber,
                    JournalType = SourceJournalTypes.Sales,
                    Status = SalePurchaseReportStatus.Quotes
                })
                .ToList());
        }

        /// <summary>
        /// Purchase quote lines get journal Purchases and status Quotes, with no salesperson.
        /// </summary>
        private IEnumerable<RptJobExceptionsInvoice> GetJobExceptionsInvoiceForPurchaseQuote(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate)
        {
            var end = toDate.Date.AddDays(1);
            IQueryable<PFPurchaseQuoteLine> lineTable = dataContext.GetTable<PFPurchaseQuoteLine>();
            return ToJobExceptionsInvoice(dataContext, lineTable
                .Where(l => l.JobId == null && l.AccountId != null && l.PurchaseQuote.DateOccurred >= fromDate.Date && l.PurchaseQuote.DateOccurred < end)
                .Select(l => new InvoiceLine
                {
                    EventId = l.PurchaseQuote.RecordID,
                    Date = l.PurchaseQuote.DateOccurred,
                    IdNumber = l.PurchaseQuote.Description,
                    CardId = l.PurchaseQuote.CardId,
                    Amount = l.Amount,
                    Memo = l.PurchaseQuote.Memo,
                    AccountId = l.AccountId.Value,
                    ReferenceForCard = l.PurchaseQuote.ReferenceForCard,
                    Comments = l.PurchaseQuote.Comment,
                    ShippingMethodId = l.PurchaseQuote.ShippingMethodId,
                    PromisedDate = l.PurchaseQuote.PromisedDate,
                    LineNumber = l.LineNumber,
                    JournalType = SourceJournalTypes.Purchases,
                    Status = SalePurchaseReportStatus.Quotes
                })
                .ToList());
        }

        /// <summary>A line of a sale or purchase document as the invoice exceptions read it.</summary>
        private class InvoiceLine
        {
            public int EventId;
            /// <summary>
            /// 0 for order and quote lines, which never set it.
            /// </summary>
            public int EventType;
            public DateTime Date;
            public string IdNumber;
            public int? CardId;
            public decimal? Amount;
            public string Memo;
            public int AccountId;
            public string ReferenceForCard;
            public int? SalesPersonId;
            public string Comments;
            public int? ShippingMethodId;
            public DateTime? PromisedDate;
            public int LineNumber;
            /// <summary>
            /// Set only for sale and purchase lines; it drives their Open or Closed status.
            /// </summary>
            public decimal Balance;
            public SourceJournalTypes JournalType;
            public SalePurchaseReportStatus Status;
        }

        /// <summary>
        /// The report rows of the lines, with their card, salesperson and shipping method names;
        /// lines of accounts that are neither balance sheet nor profit and loss accounts are left
        /// out.
        /// </summary>
        private IEnumerable<RptJobExceptionsInvoice> ToJobExceptionsInvoice(IEFFlatPresentationContext dataContext, IEnumerable<InvoiceLine> lines)
        {
            // Listed once because the lines are read three times: for card ids, salesperson ids
            // and the rows.
            var list = lines.ToList();
            var accounts = LoadFlatAccounts(dataContext);
            // Customer and salesperson cards are loaded in one call and looked up in the same map.
            var cards = LoadFlatCards(dataContext, list.Where(l => l.CardId.HasValue).Select(l => l.CardId.Value)
                .Concat(list.Where(l => l.SalesPersonId.HasValue).Select(l => l.SalesPersonId.Value)));
            var shippingMethods = GetShippingMethodList(dataContext);
            // Keeps only lines whose account type is a key of
            // MappingRules.IsBalanceSheetMapAccount. An account id missing from the accounts map
            // throws here.
            return list
                .Where(l => MappingRules.IsBalanceSheetMapAccount.ContainsKey((AccountType)accounts[l.AccountId].AcctType))
                .Select(l =>
                {
                    // A missing card or salesperson id looks up key 0, leaving the value null when
                    // nothing is found.
                    cards.TryGetValue(l.CardId.GetValueOrDefault(), out var card);
                    cards.TryGetValue(l.SalesPersonId.GetValueOrDefault(), out var salesPerson);
                    // Stays null when the line has no shipping method or the id is unknown.
                    string shippingMethod = null;
                    if (l.ShippingMethodId.HasValue)
                    {
                        shippingMethods.TryGetValue(l.ShippingMethodId.Value, out shippingMethod);
                    }

                    return new RptJobExceptionsInvoice
                    {
                        EventId = l.EventId,
                        EventType = l.EventType,
                        Date = l.Date,
                        IdNumber = l.IdNumber,
                        CardId = l.CardId.GetValueOrDefault(),
                        CardName = card.GetCardNameLastCommaFirst(),
                        Amount = l.Amount.GetValueOrDefault(),
                        Memo = l.Memo,
                        JournalType = l.JournalType,
                        AccountType = (AccountType)accounts[l.AccountId].AcctType,
                        Status = l.Status,
                        ReferenceForCard = l.ReferenceForCard,
                        SalesPerson = salesPerson.GetCardNameLastCommaFirst(),
                        Comments = l.Comments,
                        ShippingMethod = shippingMethod,
                        PromisedDate = l.PromisedDate,
                        LineNumber = l.LineNumber
                    };
                })
                .OrderBy(r => r.Date).ThenBy(r => r.EventId).ThenBy(r => r.LineNumber)
                .ToList();
        }

        #endregion

        #region Transactions

        /// <summary>
        /// The journal lines allocated to jobs in the range, of the source journal when one is
        /// given (0 takes all), that the period 13 option lets through; lines on balance sheet
        /// accounts only with includeBSAccounts. Each line carries its job's balances over the
        /// range, and the card, shipping method and allocation memo of its transaction.
        /// </summary>
        public IEnumerable<IRptJobTransactions> GetJobTransactions(DateTime fromDate, DateTime toDate, int sourceJournal, Period13Options p131Option, bool isConsolidated, bool includeBSAccounts)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Accounts are read from GetAcctInfoList. A line whose account is not in that map
                // is dropped before the balance sheet and journal tests.
                var acctCache = GetAcctInfoList(context);
                // Journal 0 (All) keeps every journal; any other value keeps that journal only.
                var lines = GetJobLines(context, fromDate, toDate, p131Option)
                    .Where(l => acctCache.ContainsKey(l.AccountId) && (includeBSAccounts || !acctCache[l.AccountId].isBS) &&
                                (sourceJournal == (int)SourceJournalTypes.All || l.JournalType == sourceJournal))
                    .ToList();
                // Each job's balances over the range are repeated on every line of that job.
                // jobCache is indexed directly below, so every job on a kept line must be in it.
                var jobCache = GetJobInfo(context, fromDate, toDate, acctCache, includeBSAccounts);
                var memos = GetAllocationMemoList(context, fromDate, toDate);
                var shippingMethods = GetShippingMethodList(context);
                // Card details are worked out once per card rather than once per line.
                var cardCache = LoadFlatCards(context, lines.Where(l => l.CardId.HasValue).Select(l => l.CardId.Value))
                    .ToDictionary(c => c.Key, c => new CardInfo
                    {
                        Address1 = c.Value.GetCardAddress(1),
                        Address2 = c.Value.GetCardAddress(2),
                        Address3 = c.Value.GetCardAddress(3),
                        Address4 = c.Value.GetCardAddress(4),
                        Address5 = c.Value.GetCardAddress(5),
                        CardNameLastCommaFirst = c.Value.GetCardNameLastCommaFirst(),
                        Notes = c.Value.Notes
                    });

                // isConsolidated does not change which lines are read; it is only copied onto each
                // row.
                return lines
                    .Select(l =>
                    {
                        var job = jobCache[l.JobId];
                        var account = acctCache[l.AccountId];
                        cardCache.TryGetValue(l.CardId.GetValueOrDefault(), out var card);
                        memos.TryGetValue(string.Format("{0}-{1}", l.BusinessEventId, l.JobId), out var memo);
                        // The line's unsigned amount goes to one side. Amount is then debit less
                        // credit, so a credit of 30 gives -30 and a debit of 30 gives 30.
                        var debit = l.IsCredit ? 0 : l.Amount;
                        var credit = l.IsCredit ? l.Amount : 0;
                        return new RptJobTransactions
                        {
                            JobId = l.JobId,
                            JobIdentifier = job.Identifier,
                            JobName = job.Name,
                            Id = l.JournalLineId,
                            BusEventId = l.BusinessEventId.GetValueOrDefault(),
                            BusEventType = l.EventType.GetValueOrDefault(),
                            JournalType = l.JournalType,
                            AccountId = l.AccountId,
                            CardId = l.CardId,
                            UserId = l.UserId,
                            EventId = l.EventIdentifier,
                            Source = ((SourceJournalTypes)l.JournalType).ToString(),
                            DateOccurred = l.DateOccurred,
                            Memo = l.Memo,
                            FormattedAccountNumber = account.FormattedAccountNumber,
                            Debit = debit,
                            Credit = credit,
                            TheirInvPONo = l.ReferenceForCard,
                            AccountName = account.AccountName,
                            PromisedDate = l.PromisedDate,
                            SessionDate = l.SessionDate,
                            CategoryId = l.CategoryId,
                            Comments = l.Comment,
                            CustomerName = card?.CardNameLastCommaFirst,
                            ShipVia = l.ShippingMethodId.HasValue && shippingMethods.TryGetValue(l.ShippingMethodId.Value, out var shipping) ? shipping : null,
                            AllocationMemo = memo,
                            ShippingAddress = FormatAddress(card?.Address2),
                            BillingAddress = card?.Address1,
                            PaymentDetailsId = l.PaymentDetailsId,
                            Notes = card?.Notes,
                            CurrencyCode = l.ForeignCurrencyCode,
                            Amount = debit - credit,
                            BeginningBalance = job.BeginBalance,
                            SubTotalDebit = job.Debit,
                            SubTotalCredit = job.Credit,
                            EndingBalance = job.EndingBalance,
                            IsConsolidated = isConsolidated,
                            IsBSAccount = account.isBS,
                            AmountValue = new AmountValue(debit - credit),
                            DebitAmount = new AmountValue(debit),
                            CreditAmount = new AmountValue(credit),
                            ForeignCurrencyId = l.ForeignCurrencyId
                        };
                    })
                    .OrderBy(r => r.JobIdentifier).ThenBy(r => r.DateOccurred).ThenBy(r => r.Id)
                    .ToList<IRptJobTransactions>();
            }
        }

        #endregion

        #region Reimbursable expenses

        /// <summary>
        /// The lines of the spend money transactions and purchases allocated to a job that tracks
        /// reimbursements, with the supplier, the job and its customer, and whether the line has
        /// been reimbursed.
        /// </summary>
        public IEnumerable<IRptJobReimbursableExpenses> GetJobReimbursableExpenses()
        {
            // No date range or filter is taken; every matching line is read.
            using (var context = CreateEFFlatDataContext())
            {
                // Cash payments and purchases are the two event types read.
                var eventTypes = new List<int> { CashPaymentEventType, PurchaseEventType };
                IQueryable<PFBusinessEventLine> lineTable = context.GetTable<PFBusinessEventLine>();
                // Only lines on a job that tracks reimbursements are read, ordered by date and
                // record id.
                var lines = lineTable
                    .Where(l => l.JobId != null && l.Job.IsTrackReimbursements && eventTypes.Contains(l.BusinessEvent.Type))
                    .Select(l => new
                    {
                        l.RecordID,
                        l.BusinessEvent.CardId,
                        JobId = l.JobId.Value,
                        l.Description,
                        l.BusinessEvent.DateOccurred,
                        l.Amount,
                        l.IsReimbursed
                    })
                    .OrderBy(l => l.DateOccurred).ThenBy(l => l.RecordID)
                    .ToList();
                // All jobs are loaded, since each line's job is indexed directly below.
                var jobs = LoadFlatJobs(context);
                // Supplier cards of the lines and every job's customer card are loaded together in
                // one map.
                var cards = LoadFlatCards(context, lines.Where(l => l.CardId.HasValue).Select(l => l.CardId.Value)
                    .Concat(jobs.Values.Where(j => j.CustomerCardId.HasValue).Select(j => j.CustomerCardId.Value)));

                return lines.Select(l =>
                    {
                        var job = jobs[l.JobId];
                        cards.TryGetValue(l.CardId.GetValueOrDefault(), out var card);
                        // A job with no customer looks up key 0; the customer stays null when
                        // nothing is found.
                        cards.TryGetValue(job.CustomerCardId.GetValueOrDefault(), out var customer);
                        return new RptJobReimbursableExpenses
                        {
                            Id = l.RecordID,
                            CardId = l.CardId,
                            JobId = l.JobId,
                            CardName = card.GetCardNameLastCommaFirst(),
                            Description = l.Description,
                            DateInvoice = l.DateOccurred,
                            Cost = l.Amount,
                            JobIdentifier = job.Identifier,
                            JobName = job.Name,
                            JobCardName = customer.GetCardNameLastCommaFirst(),
                            IsReimburse = l.IsReimbursed,
                            IsActive = job.IsActive
                        };
                    })
                    .ToList<IRptJobReimbursableExpenses>();
            }
        }

        #endregion

        #region Loading

        /// <summary>
        /// All accounts are loaded, keyed by record id; callers index into the map directly.
        /// </summary>
        private static IDictionary<int, PFAccount> LoadFlatAccounts(IEFFlatPresentationContext context)
        {
            IQueryable<PFAccount> accounts = context.GetTable<PFAccount>();
            return accounts.ToList().ToDictionary(a => a.RecordID);
        }

        /// <summary>
        /// All jobs are loaded with their parent job and card, keyed by record id.
        /// </summary>
        private static IDictionary<int, PFJob> LoadFlatJobs(IEFFlatPresentationContext context)
        {
            IQueryable<PFJob> jobs = context.GetTable<PFJob>();
            return jobs.Include(j => j.ParentPtrJob).Include(j => j.Card).ToList().ToDictionary(j => j.RecordID);
        }

        /// <summary>The cards of the ids with their addresses.</summary>
        private static IDictionary<int, PFCard> LoadFlatCards(IEFFlatPresentationContext context, IEnumerable<int> cardIds)
        {
            // Duplicate ids are removed before they go into Contains, which EF Core turns into an
            // IN filter.
            var ids = cardIds.Distinct().ToList();
            IQueryable<PFCard> cards = context.GetTable<PFCard>();
            // Card addresses and their address rows are included, so GetCardAddress finds them on
            // the loaded cards.
            return cards.Where(c => ids.Contains(c.RecordID))
                .Include(c => c.CardAddress).ThenInclude(a => a.Address)
                .ToList().ToDictionary(c => c.RecordID);
        }

        /// <summary>An address on three lines; empty for no address.</summary>
        private static string FormatAddress(IRptAddresses address)
        {
            // A null address gives an empty string; otherwise GetAddress formats street, city,
            // state, postal code and country.
            return address == null ? string.Empty : GetAddress(address.Street, address.City, address.State, address.PostalCode, address.Country);
        }

        #endregion
    }
}
