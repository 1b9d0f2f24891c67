/*
 * Builds balance-sheet and profit-and-loss report rows from the account table (PAccount), its
 * register rows (PAccountRegister), account journals and helper balance lookups. Most report
 * methods load register rows for a fiscal window and data source, project one row per account with
 * its chart position (ParentId, Level, IsHeader), and fill amounts from those rows or from helper
 * calls. The rows then pass through a header step: for each header row, the rows whose ParentId
 * equals the header's Id become its ChildItems and their amounts are totalled into the header.
 * Only header rows are returned, and other accounts are reached through ChildItems. Every register
 * query here includes !ActiveCompanyAccounts.IsOnly80PercentView, so while that flag is set those
 * queries load nothing and amounts taken from them come out as zero.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using Presentation.Core;
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;

    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.ARLive.CommonLedger.Utility;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.ProfitAndLoss;

    public partial class PresentationAccountsReportsRepository
    {

        /// <summary>
        /// Returns header rows whose Periods arrays hold per-period budget amounts summed from
        /// their direct children. Budget register rows are read into memory once. That list goes to
        /// ProfitAndLossReportHelper.GetMultiPeriodSpreadsheetBudgetBalance for every account,
        /// together with the period, the year and Period13Option, and the result becomes that
        /// account's Periods array.
        /// </summary>
        public IReadOnlyList<IRptBalanceSheetMultiPeriodBudgetSpreadsheet> GetRptBalanceSheetMultiPeriodBudgetSpreadsheet(BalanceSheetParameters parameters)
        {
            // GetInt gives the integer that is compared against PAccountRegister.Period in the
            // query below.
            var fiscalPeriod = parameters.FiscalPeriod.GetInt();
            var fiscalYear = parameters.FiscalYear;
            var accounts = RetrieveReportAccounts();
            // Only budget rows are read. A row qualifies when its Period equals the requested
            // period and its balancing year is not later than the requested year, so the same
            // period of earlier years is included. For example, with period 5 and year Y, rows (Y,
            // 5) and (Y-1, 5) load but (Y, 4) does not. ToList runs the query once, and every
            // account's projection then reuses this list.
            var registers = dbContext.Set<PAccountRegister>()
                                                .UsingNoLockHint()
                                                .Where(x =>
                                                        x.DataSource == DataSource.Budget &&
                                                        !ActiveCompanyAccounts.IsOnly80PercentView &&
                                                       ((x.Period == fiscalPeriod && x.YearBalancing <= fiscalYear)
                                                       )).ToList();

            // This projection is lazy: no row is built until AddHeaders enumerates it. Each
            // account's Periods is computed from the in-memory registers list at that moment.
            var accBalances =
                                        accounts
                                        .Select(account => new RptBalanceSheetMultiPeriodBudgetSpreadsheet()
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
                                            Periods = ProfitAndLossReportHelper.GetMultiPeriodSpreadsheetBudgetBalance(account, registers, fiscalPeriod, fiscalYear, parameters.Period13Option).ToArray()
                                        });

            // ToList drives the AddHeaders iterator, so the header sums are calculated here,
            // before the list is returned.
            var accountWithHeaders = AddHeaders(accBalances);
            return accountWithHeaders.ToList();
        }

        /// <summary>
        /// Iterator that yields each header after overwriting its Periods index by index. Each slot
        /// becomes the sum of that index across the rows whose ParentId is the header's Id. For
        /// example, children with Periods [10, 20] and [5, 0] give the header [15, 20], and a
        /// header with no children gets 0 in every slot. Nothing runs until the result is
        /// enumerated.
        /// </summary>
        private IEnumerable<IRptBalanceSheetMultiPeriodBudgetSpreadsheet> AddHeaders(
            IEnumerable<RptBalanceSheetMultiPeriodBudgetSpreadsheet> reportCategories)
        {
            var headers = reportCategories.Where(x => x.IsHeader);
            foreach (var header in headers)
            {
                var mappedAccounts = reportCategories.Where(x => x.ParentId == header.Id);

                // The loop bound is the header's own array length, so every child must have at
                // least as many Periods entries as the header.
                for (int i = 0; i < header.Periods.Length; i++)
                {
                    // The lambda reads header1, a per-iteration copy of i; Sum evaluates it
                    // immediately on each pass.
                    var header1 = i;
                    header.Periods[i] = mappedAccounts.Sum(pr => pr.Periods[header1]);
                }
                // ChildItems is the lazy filter itself, not a list, so it is evaluated again
                // against reportCategories whenever it is enumerated.
                header.ChildItems = mappedAccounts;
                yield return header;
            }
        }

        /// <summary>
        /// Balance-sheet comparison that gives each account its Balance as at asAt and
        /// DeltaLastYear, the change since the same date one year earlier. Two unsummed
        /// actual-balance summaries are loaded, one for asAt and one for asAt.AddYears(-1). Each
        /// account sums its own entries from each summary.
        /// </summary>
        public IReadOnlyList<IRptBalanceSheetLastYearAnalysis> GetRptBalanceSheetLastYearAnalysis(DateTime asAt, string eofy,  Period13Options period13Option)
        {
            // The helper identifies the current-earnings account and supplies its figures. That
            // account's Balance comes from GetCurrentYearEarningsAsOfBalance rather than from its
            // own register rows.
            var helper = new ReportAccountBalanceHelper(this);
            var totalSummary = retriveBalanceTotalSummary(asAt, period13Option);
            // Same query moved back one year; it feeds only DeltaLastYear.
            var lastYearBalances = retriveBalanceTotalSummary(asAt.AddYears(-1), period13Option);
            // For the current-earnings account, both figures come from helper calls with true as
            // the last argument. Any other account sums its rows: totals of 1,500 now and 1,000 a
            // year ago give Balance 1,500 and DeltaLastYear 500. An account with no rows gets 0
            // for both. Each Where scans the whole summary list once per account.
            var accBalances =
                                       RetrieveReportAccounts()
                                       .Select(account => new RptBalanceSheetLastYearAnalysis()
                                       {
                                           Id = account.RecordID,
                                           Identifier = account.Identifier,
                                           AccountName = account.AccountName,
                                           AccountType = (AccountType)account.AcctType,
                                           SubType = (SubAccountType)account.SubAcctType,
                                           Level = account.ChartLevel,
                                           IsHeader = account.IsHeader,
                                           IsVisible = account.IsVisible,
                                           Balance = helper.IsCurrentEarningAccount(account.RecordID)
                                               ? helper.GetCurrentYearEarningsAsOfBalance(asAt, period13Option, true)
                                               : totalSummary.Where(x => x.AccountId == account.RecordID).Sum(x => x.Amount),
                                           DeltaLastYear = helper.IsCurrentEarningAccount(account.RecordID)
                                               ? helper.GetCurrentYearEarningsAsOfBalance(asAt, period13Option, true) - helper.GetCurrentYearEarningsAsOfBalance(asAt.AddYears(-1), period13Option, true)
                                               : totalSummary.Where(x => x.AccountId == account.RecordID).Sum(x => x.Amount) -
                                               lastYearBalances.Where(x => x.AccountId == account.RecordID).Sum(x => x.Amount),
                                           ParentId = account.ParentPtr,
                                           ShowReportSubTotal = account.ReportSubtotal
                                       });
            // Filter80DataPercentIfEnabled is applied to the account rows before headers are
            // built, so header totals cover only the rows it keeps.
            var acc80PBalances = Filter80DataPercentIfEnabled(accBalances);
            return AddLastYearHeaders(acc80PBalances).ToList();
        }

        /// <summary>
        /// Loads one AccountBalanceTotalSummary per actual register row, not yet summed, up to the
        /// fiscal position of asAt. It takes every row of an earlier balancing year, plus rows of
        /// the current year whose Period equals the asAt period. For example, an asAt in period 3
        /// of year Y takes all rows before Y and the rows of (Y, 3), but not (Y, 1) or (Y, 2). The
        /// inner join adds BalanceType and AccountType from the account and drops registers whose
        /// AccountPtr matches no account.
        /// </summary>
        private IReadOnlyList<AccountBalanceTotalSummary> retriveBalanceTotalSummary(DateTime asAt, Period13Options period13Option)
        {
            var fiscalPeriod = asAt.GetVALNEVIKFiscalPeriod().Period;
            var fiscalYear = asAt.GetVALNEVIKFiscalYear();

            var registers = dbContext.Set<PAccountRegister>()
                                                 .UsingNoLockHint()
                                                 .Where(x =>
                                                         x.DataSource == DataSource.Actual &&
                                                         !ActiveCompanyAccounts.IsOnly80PercentView &&
                                                        ((x.Period == fiscalPeriod && x.YearBalancing <= fiscalYear)
                                                        || x.YearBalancing < fiscalYear))
                                                 .Join(dbContext.Set<PAccount>().UsingNoLockHint(),
                                                       register => register.AccountPtr,
                                                       account => account.RecordID,
                                                       (register, account) => new AccountBalanceTotalSummary
                                                       {
                                                           AccountId = register.AccountPtr,
                                                           BalanceType = (AccountBalanceType)account.BalanceType,
                                                           AccountType = (AccountType)account.AcctType,
                                                           Amount = register.Amount
                                                       })
                                                 .ToList();


            return registers;
        }

        /// <summary>
        /// Collapses the rows to one per AccountId with Amount summed. BalanceType and AccountType
        /// come from the group's first row; a group always has at least one row, so First cannot
        /// throw. Rows of 100 and -30 for one account become one row of 70.
        /// </summary>
        private static IReadOnlyList<AccountBalanceTotalSummary> SumByAccount(IEnumerable<AccountBalanceTotalSummary> rows)
        {
            return rows.GroupBy(x => x.AccountId)
                       .Select(g => new AccountBalanceTotalSummary
                       {
                           AccountId = g.Key,
                           BalanceType = g.First().BalanceType,
                           AccountType = g.First().AccountType,
                           Amount = g.Sum(x => x.Amount)
                       })
                       .ToList();
        }

        /// <summary>
        /// The rows are materialised first, so the header objects updated here and the objects
        /// placed in ChildItems are the same instances on every pass. Each header's Balance and
        /// DeltaLastYear become the sums over its direct children, and a header without children
        /// gets 0. As an iterator, this runs only when the caller enumerates it.
        /// </summary>
        private IEnumerable<IRptBalanceSheetLastYearAnalysis> AddLastYearHeaders(IEnumerable<RptBalanceSheetLastYearAnalysis> reportCategories)
        {
            reportCategories = reportCategories.ToList();
            var headers = reportCategories.Where(x => x.IsHeader).ToList();
            foreach (var header in headers)
            {
                var mappedAccounts = reportCategories.Where(x => x.ParentId == header.Id).ToList();

                header.Balance = mappedAccounts.Sum(pr => pr.Balance);
                header.DeltaLastYear = mappedAccounts.Sum(pr => pr.DeltaLastYear);
                header.ChildItems = mappedAccounts;

                yield return header;
            }
        }

        /// <summary>
        /// Balance-sheet budget analysis for every account, header or not. Each row carries the
        /// actual Balance as at asAt and a Budgeted figure built from budget rows and last year's
        /// actuals. It also carries account, tax-code and bank details. Actual totals for asAt and
        /// for one year earlier are summed per account with SumByAccount before they are joined.
        /// </summary>
        public IReadOnlyList<IRptBalanceSheetBudgetAnalysis> GetRptBalanceSheetBudgetAnalysis(DateTime asAt, Period13Options period13Option)
        {

            var helper = new ReportAccountBalanceHelper(this);
            var fiscalPeriod = asAt.GetVALNEVIKFiscalPeriod().Period;
            var fiscalYear = asAt.GetVALNEVIKFiscalYear();

            // All accounts are loaded into memory, so the query below runs as LINQ to Objects: its
            // joins and null checks run on the client.
            var accounts = dbContext.Set<PAccount>().UsingNoLockHint().ToList();
            
            // Budget sums per account, still a deferred database query that runs when the join
            // below enumerates it. Rows of the asAt period in the asAt year or an earlier year
            // always qualify. Rows of earlier balancing years in any period are added too unless
            // period13Option is UseDates.
            var registers = dbContext.Set<PAccountRegister>()
                                .UsingNoLockHint()
                                .Where(x =>
                                        !ActiveCompanyAccounts.IsOnly80PercentView &&
                                        x.DataSource == DataSource.Budget &&
                                       ((x.Period == fiscalPeriod && x.YearBalancing <= fiscalYear)
                                       || (period13Option != Period13Options.UseDates && x.YearBalancing < fiscalYear)
                                       ))
                                .GroupBy(x => x.AccountPtr)
                                .Select(g => new { AccountPtr = g.Key, Amount = g.Sum(x => x.Amount) });

            // Unsummed actual rows up to the same point one year earlier. Only their ProfitNLoss
            // rows are used, for the retained-earnings part of Budgeted.
            var lastYearBalances = retriveBalanceTotalSummary(asAt.AddYears(-1), period13Option);

            // Each DefaultIfEmpty turns its join into a left join, so register, balance,
            // prevBalance and bankDetail are null when nothing matches, and the projection guards
            // each one. Balance is taken from the helper (always asked with UseStatutory) for the
            // current-earnings account unless period13Option is already UseStatutory. Otherwise it
            // is the summed actual amount, or 0. Budgeted adds three parts: the budget sum; last
            // year's summed actual for any account other than current earnings; and, for the
            // retained-earnings account only, last year's ProfitNLoss rows signed +1 on credit
            // types and -1 otherwise. For example, budget 200 plus last year's 50 gives 250.
            var query = (from account in accounts
                         join reg in registers on account.RecordID equals reg.AccountPtr into regs
                         from register in regs.DefaultIfEmpty()
                         join total in
                             SumByAccount(retriveBalanceTotalSummary(asAt, period13Option))
                             on account.RecordID equals total.AccountId into totals
                         from balance in totals.DefaultIfEmpty()
                         join prevtotal in
                             SumByAccount(retriveBalanceTotalSummary(asAt.AddYears(-1), period13Option))
                             on account.RecordID equals prevtotal.AccountId into prevtotals
                         from prevBalance in prevtotals.DefaultIfEmpty()
                         join bankDet in dbContext.Set<PAccountBankDetail>() on account.RecordID equals bankDet.PAccountRecordID into bankDetails
                         from bankDetail in bankDetails.DefaultIfEmpty()
                         select new
                         {
                             account,
                             register,
                             balance,
                             bankDetail,
                             prevBalance
                         })
                         .Select(account => new RptBalanceSheetBudgetAnalysis()
                         {
                             Id = account.account.RecordID,
                             Identifier = account.account.Identifier,
                             AccountName = account.account.AccountName,
                             AccountDescription = account.account.AccountDescription,
                             SubType = (SubAccountType)account.account.SubAcctType,
                             AccountType = (AccountType)account.account.AcctType,
                             IsHeader = account.account.IsHeader,
                             IsPostable = !account.account.IsHeader && !account.account.PostingDisabled,
                             CurrentBalance = account.account.AccountBalance.CurrentBalance,
                             Level = account.account.ChartLevel,
                             IsVisible = account.account.IsVisible,
                             ClassificationForStatementOfCashFlow = (CashFlowClassification)account.account.ClassificationForStatementOfCashFlow,
                             AccountantLinkCode = account.account.AccountantLinkCode,
                             ParentId = account.account.ParentPtr,
                             Balance = helper.IsCurrentEarningAccount(account.account.RecordID) && period13Option != Period13Options.UseStatutory ? helper.GetCurrentYearEarningsAsOfBalance(asAt, Period13Options.UseStatutory, false) : (account.balance?.Amount ?? 0),
                             IsCurrentYearEarning = helper.IsCurrentEarningAccount(account.account.RecordID),
                             Budgeted = (account.register?.Amount ?? 0) +
                                         (helper.IsCurrentEarningAccount(account.account.RecordID) || account.prevBalance == null ? 0 : account.prevBalance.Amount) +
                                         (helper.IsRetainedEarningAccount(account.account.RecordID) ? lastYearBalances
                                                .Where(b => b.BalanceType == AccountBalanceType.ProfitNLoss)
                                                .Sum(d => d.Amount * (ReportAccountBalanceHelper.IsCreditAccount((short)d.AccountType) ? 1 : -1)) : 0),
                             ShowReportSubTotal = account.account.ReportSubtotal,
                             TaxCodeId = account.account.TaxCode != null ? account.account.TaxCode.RecordID : (int?)null,
                             TaxCode = account.account.TaxCode != null ? account.account.TaxCode.Code : null,
                             TaxDescription = account.account.TaxCode != null ? account.account.TaxCode.Description : null,
                             BankNumber = account.bankDetail != null && account.bankDetail.BankingDetails != null ? account.bankDetail.BankingDetails.BankNumber : null,
                             BankAccountNumber = account.bankDetail != null && account.bankDetail.BankingDetails != null ? account.bankDetail.BankingDetails.AccountNumber : null,
                             BankAccountName = account.bankDetail != null && account.bankDetail.BankingDetails != null ? account.bankDetail.BankingDetails.AccountName : null,
                             CompanyTradingName = account.bankDetail != null ? account.bankDetail.CompanyTradingName : null,
                             BankCode = account.bankDetail != null ? account.bankDetail.BankCode : null,
                             DirectEntryUserId = account.bankDetail != null ? account.bankDetail.DirectEntryUserId : null
                         });
            

            // The headers receive the Balance and Budgeted sums of their direct children through
            // the two delegates. ToList runs the whole pipeline, including the deferred budget
            // query.
            var result = AddBudgetHeaders(query, totals => totals.Sum(x => x.Balance), totals => totals.Sum(x => x.Budgeted)).ToList();
            return result;
        }

        /// <summary>
        /// The two delegates decide how child rows roll up into header.Balance and header.Budgeted,
        /// so a caller can change the totalling without touching this loop. reportCategories is
        /// scanned once for headers and once more for each header's children.
        /// </summary>
        private IEnumerable<IRptBalanceSheetBudgetAnalysis> AddBudgetHeaders(
            IEnumerable<RptBalanceSheetBudgetAnalysis> reportCategories,
            Func<IEnumerable<RptBalanceSheetBudgetAnalysis>, decimal> balance,
            Func<IEnumerable<RptBalanceSheetBudgetAnalysis>, decimal> budgeted)
        {
            var headers = reportCategories.Where(x => x.IsHeader).ToList();
            foreach (var header in headers)
            {
                var mappedAccounts = reportCategories.Where(x => x.ParentId == header.Id).ToList();

                header.Balance = balance(mappedAccounts);
                header.Budgeted = budgeted(mappedAccounts);
                header.ChildItems = mappedAccounts;

                yield return header;
            }
        }

        /// <summary>
        /// Profit-and-loss comparison of fromDate..toDate with the same range one year earlier.
        /// Both ranges are loaded as unsummed ProfitNLoss rows from actual data, and each account
        /// row sums its own entries from each.
        /// </summary>
        public IReadOnlyList<IRptProfitAndLossLastYearAnalysis> GetRptProfitAndLossLastYearAnalysis(DateTime fromDate, DateTime toDate)
        {
            var helper = new ReportAccountBalanceHelper(this);
            var totalSummary = retriveProfitNLossTotalSummary(fromDate, toDate, DataSource.Actual).ToList();
            var lastYearBalances = retriveProfitNLossTotalSummary(fromDate.AddYears(-1), toDate.AddYears(-1), DataSource.Actual).ToList();
            
            // An account counts as the current-year-earnings row only when the helper marks it as
            // the current-earnings account and its type is an expense type. That row gets
            // getCurrentYearEarning totals instead of its own entries. Any other account sums its
            // entries directly: 400 in this range and 300 last year give Balance 400 and
            // DeltaLastYear 100.
            var reportItems = RetrieveReportAccounts().ToList()
                .Select(account => new RptProfitAndLossLastYearAnalysis()
                {
                    Id = account.RecordID,
                    Identifier = account.Identifier,
                    AccountName = account.AccountName,
                    AccountType = (AccountType)account.AcctType,
                    SubType = (SubAccountType)account.SubAcctType,
                    Level = account.ChartLevel,
                    IsHeader = account.IsHeader,
                    IsVisible = account.IsVisible,
                    IsCurrentYearEarning = helper.IsCurrentEarningAccount(account.RecordID) &&
                                       helper.IsExpenseAccount(account.AcctType),
                    ShowReportSubTotal = account.ReportSubtotal,
                    ParentId = account.ParentPtr,
                    Balance = helper.IsCurrentEarningAccount(account.RecordID) &&
                                       helper.IsExpenseAccount(account.AcctType) ? getCurrentYearEarning(totalSummary, account) 
                                       : totalSummary.Where(x => x.AccountId == account.RecordID).Sum(x => x.Amount),
                    DeltaLastYear = helper.IsCurrentEarningAccount(account.RecordID) &&
                                       helper.IsExpenseAccount(account.AcctType) ? getCurrentYearEarning(totalSummary, account) - getCurrentYearEarning(lastYearBalances, account)
                                       : totalSummary.Where(x => x.AccountId == account.RecordID).Sum(x => x.Amount) -
                                       lastYearBalances.Where(x => x.AccountId == account.RecordID).Sum(x => x.Amount)
                });

            // Filtering happens before the profit-and-loss overload of AddLastYearHeaders runs, so
            // headers total only the rows that remain.
            var reportItems80P = Filter80DataPercentIfEnabled(reportItems);
            return AddLastYearHeaders(reportItems80P).ToList();
        }
        /// <summary>
        /// Net profit-and-loss total over every ProfitNLoss row in the list: rows of credit account
        /// types are negated and other rows are kept as they are. For example, 1,000 on a credit
        /// account and 600 on a debit account give -1,000 + 600 = -400.
        /// </summary>
        private decimal getCurrentYearEarning(IList<AccountBalanceTotalSummary> totalSummary, IPAccount account)
        {
            return totalSummary.Where(b => b.BalanceType == AccountBalanceType.ProfitNLoss).
                                Sum(d => d.Amount * (ReportAccountBalanceHelper.IsCreditAccount((short)d.AccountType) ? -1 : 1));
        }
        /// <summary>
        /// Unlike the balance-sheet overload, this is not an iterator: headers are totalled eagerly
        /// and the header list is returned. Each header's Balance and DeltaLastYear are the sums of
        /// its direct children, or 0 when it has none.
        /// </summary>
        private IEnumerable<IRptProfitAndLossLastYearAnalysis> AddLastYearHeaders(IEnumerable<RptProfitAndLossLastYearAnalysis> items)
        {
            var headers = items.Where(x => x.IsHeader).ToList();

            foreach (var header in headers)
            {
                var mappedAccounts = items.Where(x => x.ParentId == header.Id).ToList();
                header.Balance = mappedAccounts.Sum(pr => pr.Balance);
                header.DeltaLastYear = mappedAccounts.Sum(pr => pr.DeltaLastYear);
                header.ChildItems = mappedAccounts;
            }

            return headers;
        }

        /// <summary>
        /// Profit-and-loss budget report over revenue, cost-of-sales, expense, other-income and
        /// other-expense accounts. The query here only shapes account rows. All amounts are filled
        /// per child account in the AddHeaders overload below, through
        /// ProfitAndLossReportHelper.GetAccountPeriodBalance.
        /// </summary>
        public IReadOnlyList<IRptProfitAndLossBudget> GetRptProfitAndLossBudgetReport(DateTime fromDate, DateTime toDate, DataSource source, bool includeBudget)
        {
            // The left join to group headers keeps accounts that have no group-header entry.
            var headers = dbContext.Set<PAccountGroupHeader>()
                                      .UsingNoLockHint();


            var groupedAccounts =
                from account in dbContext.Set<PAccount>().UsingNoLockHint()
                join header in headers on account.RecordID equals header.AccRecID into accountHeaders
                from accountHeader in accountHeaders.DefaultIfEmpty()
                where account.AcctType == (short)AccountType.Revenue
                      || account.AcctType == (short)AccountType.CostOfSales
                      || account.AcctType == (short)AccountType.Expense
                      || account.AcctType == (short)AccountType.OtherIncome
                      || account.AcctType == (short)AccountType.OtherExpense

                select new RptProfitAndLossBudget()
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
                    ShowReportSubTotal = account.ReportSubtotal
                };

            // groupedAccounts is passed as a query, so AddHeaders runs one query for the header
            // rows and another for each header's children.
            var accountsList = AddHeaders(groupedAccounts, fromDate, toDate, includeBudget).ToList();
            return accountsList;
        }

        /// <summary>
        /// Fills each child account's period and year-to-date figures from one helper call, adjusts
        /// their signs, and totals them into the header. Income-type subtypes are negated, and
        /// cost-of-sales account types are then multiplied by -1. Variances are actual minus
        /// budget; their percentages of budget are rounded to 2 places and are 0 when the budget is
        /// zero or null.
        /// </summary>
        private IEnumerable<IRptProfitAndLossBudget> AddHeaders(IEnumerable<RptProfitAndLossBudget> reportCategories, DateTime fromDate, DateTime toDate, bool includeBudget)
        {
            var profitAndLossReportHelper = new ProfitAndLossReportHelper(this);

            var headers = reportCategories.Where(x => x.IsHeader).ToList();

            foreach (var header in headers)
            {
                var mappedAccounts = reportCategories.Where(x => x.ParentId == header.Id).ToList();

                foreach (var mappedAccount in mappedAccounts)
                {
                    // One helper call per child returns the period and year-to-date actual and
                    // budget values for the fromDate..toDate range.
                    var reg = profitAndLossReportHelper.GetAccountPeriodBalance(mappedAccount.Id, fromDate, toDate);

                    // PeriodActual and PeriodBudget are set only for the eight listed subtypes;
                    // any other subtype keeps whatever those properties already held. Inside the
                    // case, Income, Sales, DiscountIncome and OtherIncome are negated, so a
                    // PeriodActual of -500 on a Sales account becomes 500.
                    switch (mappedAccount.SubType)
                    {
                        case SubAccountType.Sales:
                        case SubAccountType.Income:
                        case SubAccountType.DiscountIncome:
                        case SubAccountType.CostOfSales:
                        case SubAccountType.OtherIncome:
                        case SubAccountType.Expense:
                        case SubAccountType.OtherExpense:
                        case SubAccountType.DepreciationExpense:
                            mappedAccount.PeriodActual = mappedAccount.SubType == SubAccountType.Income ||
                                mappedAccount.SubType == SubAccountType.Sales || 
                                mappedAccount.SubType == SubAccountType.DiscountIncome ||
                                mappedAccount.SubType == SubAccountType.OtherIncome
                                    ? -reg.PeriodActual
                                    : reg.PeriodActual;
                            mappedAccount.PeriodBudget = mappedAccount.SubType == SubAccountType.Income ||
                                mappedAccount.SubType == SubAccountType.Sales || 
                                mappedAccount.SubType == SubAccountType.DiscountIncome ||
                                mappedAccount.SubType == SubAccountType.OtherIncome
                                    ? -reg.PeriodBudget
                                    : reg.PeriodBudget;
                            break;
                    }

                    // Year-to-date actual is set for every subtype, with the same negation for the
                    // four income subtypes.
                    mappedAccount.YtdActual = mappedAccount.SubType == SubAccountType.Income ||
                                                mappedAccount.SubType == SubAccountType.Sales ||
                                                mappedAccount.SubType == SubAccountType.DiscountIncome ||
                                                mappedAccount.SubType == SubAccountType.OtherIncome
                            ? -reg.YtdActual
                            : reg.YtdActual;

                    // Without includeBudget, YtdBudget keeps its previous value, while
                    // PeriodBudget has still been assigned above.
                    if (includeBudget)
                    {
                        mappedAccount.YtdBudget = mappedAccount.SubType == SubAccountType.Income ||
                                                    mappedAccount.SubType == SubAccountType.Sales ||
                                                    mappedAccount.SubType == SubAccountType.DiscountIncome ||
                                                    mappedAccount.SubType == SubAccountType.OtherIncome
                            ? -reg.YtdBudget
                            : reg.YtdBudget;
                    }

                    // Accounts of the Sales subtype skip the cost-of-sales sign change even when
                    // their account type is CostOfSales.
                    if (mappedAccount.SubType == SubAccountType.Sales)
                    {
                        // Nothing to do for sales account.
                    }
                    else if (mappedAccount.AccountType == AccountType.CostOfSales)
                    {
                        // For cost-of-sales account types, a CostOfSales-subtype value of 300 ends
                        // as -300. An income subtype under this type is negated twice and ends
                        // with the register's own sign.
                        mappedAccount.PeriodActual = mappedAccount.PeriodActual * -1;
                        mappedAccount.YtdActual = mappedAccount.YtdActual * -1;

                        // Without includeBudget, the budget columns keep the sign from the first
                        // step.
                        if (includeBudget)
                        {
                            mappedAccount.PeriodBudget = mappedAccount.PeriodBudget * -1;
                            mappedAccount.YtdBudget = mappedAccount.YtdBudget * -1;
                        }
                    }

                    if (includeBudget)
                    {
                        // The variance is actual minus budget, rounded to 2 places. For YtdActual
                        // 120 and YtdBudget 100 it is 20, and the percentage below is 20 / 100 *
                        // 100 = 20.00.
                        mappedAccount.YtdBudgetVariance = Math.Round(mappedAccount.YtdActual - mappedAccount.YtdBudget, 2);

                        //To avoid divide by zero error in report!
                        mappedAccount.YtdBudgetVariancePercent =
                            (mappedAccount.YtdBudget == default(decimal) || mappedAccount.YtdBudget == null) ? 0 :
                                                        Math.Round(mappedAccount.YtdBudgetVariance / mappedAccount.YtdBudget * 100, 2);

                        // The period variance itself is not rounded; only its percentage is.
                        mappedAccount.PeriodBudgetVariance = mappedAccount.PeriodActual - mappedAccount.PeriodBudget;
                        mappedAccount.PeriodBudgetVariancePercent =
                            (mappedAccount.PeriodBudget == default(decimal) || mappedAccount.PeriodBudget == null) ? 0 :
                                                        Math.Round(mappedAccount.PeriodBudgetVariance / mappedAccount.PeriodBudget * 100, 2);
                    }
                }

                // Header totals are taken from the children after all their figures are final.
                // Budget sums are included even when includeBudget is false.
                header.PeriodActual = mappedAccounts.Sum(pr => pr.PeriodActual);
                header.PeriodBudget = mappedAccounts.Sum(pr => pr.PeriodBudget);

                header.YtdActual = mappedAccounts.Sum(pr => pr.YtdActual);
                header.YtdBudget = mappedAccounts.Sum(pr => pr.YtdBudget);

                // Header variances come from the header totals, not from sums of child variances.
                // Header percentages are computed whether or not includeBudget is set.
                header.PeriodBudgetVariance = header.PeriodActual - header.PeriodBudget;
                header.PeriodBudgetVariancePercent =
                     (header.PeriodBudget == default(decimal) || header.PeriodBudget == null) ? 0 :
                                             Math.Round(header.PeriodBudgetVariance / header.PeriodBudget * 100, 2);

                // Unlike on the child rows, the header's year-to-date variance is not rounded
                // before its percentage is taken.
                header.YtdBudgetVariance = header.YtdActual - header.YtdBudget;

                //To avoid divide by zero error in report!
                header.YtdBudgetVariancePercent =
                    (header.YtdBudget == default(decimal) || header.YtdBudget == null) ? 0 :
                                            Math.Round(header.YtdBudgetVariance / header.YtdBudget * 100, 2);

                header.ChildItems = mappedAccounts;
            }
            return headers;
        }

        /// <summary>
        /// Method that updates the report amounts by adding headers totals
        /// </summary>
        /// <param name="reportCategories">Report with report items</param>
        /// <param name="startdate">Start date filter</param>
        /// <param name="enddate">End dateFilter</param>
        /// <param name="source">Data source</param>
        /// <returns>Updated reports</returns>
        public IQueryable<RptProfitAndLossYearToDate> AddHeaders(IQueryable<RptProfitAndLossYearToDate> reportCategories, DateTime startdate, DateTime enddate, Period13Options p13Option, DataSource source = DataSource.Actual)
        {

            // For each header, sets Amount on its child accounts and then totals them. Children of
            // the profit-and-loss, bank, receivable and payable subtypes keep the Amount they
            // arrived with. Any other subtype gets Amount from a period balance, using the
            // cash-balance lookup when the ledger's AccountingMethod is 2. Every child Amount then
            // goes through helper.GetAccountBalance with its account type before the header sums
            // them.
            var helper = new ReportAccountBalanceHelper(this);
            // Ledger settings are read once per call for the AccountingMethod check below.
            var genLed = new BusinessService(this.institutionCode).GetGeneralLedgerSettings();
            var headers = reportCategories.Where(x => x.IsHeader).ToList();

            foreach (var header in headers.ToList())
            {
                var headerId = header.Id;
                // The ParentId match is evaluated on the queryable; ToList holds the children, so
                // the Amount changes below stay on the objects placed in ChildItems.
                var mappedAccounts = reportCategories.Where(x => x.ParentId == headerId).ToList(); 
                foreach (var mappedAccount in mappedAccounts.ToList())
                {
                    switch (mappedAccount.SubType)
                    {
                        case SubAccountType.Sales:
                        case SubAccountType.Income:
                        case SubAccountType.DiscountIncome:
                        case SubAccountType.CostOfSales:
                        case SubAccountType.OtherIncome:
                        case SubAccountType.Expense:
                        case SubAccountType.OtherExpense:
                        case SubAccountType.DepreciationExpense:
                        case SubAccountType.BankAccount:
                        case SubAccountType.AccountsReceivable:
                        case SubAccountType.AccountsPayable:
                            break;
                        default:
                            if (genLed.AccountingMethod == 2)
                            {
                                // enddate.AddMonths(1).AddDays(-1) turns a first-of-month end date
                                // into the last day of that month, so the whole final month is
                                // covered. The accrual branch below uses the same range.
                                mappedAccount.Amount = GetAccountPeriodCashBalance(mappedAccount.Id, startdate, enddate.AddMonths(1).AddDays(-1), source, p13Option).Amount;
                            }
                            else
                            {
                                mappedAccount.Amount = GetAccountPeriodBalance(mappedAccount.Id, startdate, enddate.AddMonths(1).AddDays(-1), source, p13Option).Amount;
                            }
                            break;
                    }

                    // This is applied to every child, including those whose Amount was not
                    // refreshed above.
                    mappedAccount.Amount = helper.GetAccountBalance(mappedAccount.AccountType, mappedAccount.Amount);

                }
                header.Amount = mappedAccounts.Sum(pr => pr.Amount);
                header.ChildItems = mappedAccounts;
            }
            // AsQueryable wraps the in-memory header list, so any further operators on it run in
            // memory.
            return headers.AsQueryable();
        }

        /// <summary>
        /// Loads unsummed register rows of ProfitNLoss accounts for one data source between two
        /// fiscal positions. The first filter keeps every balancing year from the start year to the
        /// end year. The next two trim the edges: start-year periods at or after the start period
        /// and end-year periods at or before the end period. From period 7 of Y to period 6 of Y+1
        /// this keeps Y periods 7 and above and Y+1 periods 6 and below; within one year, periods 2
        /// to 5 keep 2 through 5.
        /// </summary>
        protected IReadOnlyList<AccountBalanceTotalSummary> retriveProfitNLossTotalSummary(DateTime startDate, DateTime endDate, DataSource source)
        {
            var fiscalDateFrom = startDate.GetVALNEVIKFiscalPeriod();
            var fiscalDateTo = endDate.GetVALNEVIKFiscalPeriod();

            var totalSummary = dbContext.Set<PAccountRegister>()
                                                .UsingNoLockHint()
                                                .Where(x =>
                                                        x.DataSource == source &&
                                                        !ActiveCompanyAccounts.IsOnly80PercentView &&
                                                        x.YearBalancing <= fiscalDateTo.Year &&
                                                        x.YearBalancing >= fiscalDateFrom.Year)
                                                .Where(x => (x.YearBalancing == fiscalDateFrom.Year && x.Period >= fiscalDateFrom.Period)
                                                        || x.YearBalancing > fiscalDateFrom.Year)
                                                .Where(x => (x.YearBalancing == fiscalDateTo.Year && x.Period <= fiscalDateTo.Period)
                                                        || x.YearBalancing < fiscalDateTo.Year)
                                                .Join(dbContext.Set<PAccount>().Where(x => x.BalanceType == (short)AccountBalanceType.ProfitNLoss)
                                                              .UsingNoLockHint(),
                                                      register => register.AccountPtr,
                                                      account => account.RecordID,
                                                      (register, account) => new AccountBalanceTotalSummary
                                                      {
                                                          AccountId = register.AccountPtr,
                                                          BalanceType = (AccountBalanceType)account.BalanceType,
                                                          AccountType = (AccountType)account.AcctType,
                                                          Amount = register.Amount
                                                      })
                                                .ToList();


            return totalSummary;
        }

        /// <summary>
        /// Year-to-date profit-and-loss report that also includes the current-earnings account
        /// type. Balance is the account's summed rows for startDate..endDate, negated for the
        /// Income subtype or the CurrentEarning type: rows totalling -800 on an Income account give
        /// 800. The rows then go through the public AddHeaders, which sets Amount per child and
        /// totals the headers. allData true skips Filter80DataPercentIfEnabled.
        /// </summary>
        public IReadOnlyList<IRptProfitAndLossYearToDate> GetRptProfitAndLossYearToDateReport(DateTime startDate, DateTime endDate, Period13Options p13Option, bool allData = false, DataSource source = DataSource.Actual)
        {
            var totalSummary = retriveProfitNLossTotalSummary(startDate, endDate, source);
            
            var groupedAccounts =
                 from account in dbContext.Set<PAccount>().UsingNoLockHint()
                  where account.AcctType == (short)AccountType.Revenue
                        || account.AcctType == (short)AccountType.CostOfSales
                        || account.AcctType == (short)AccountType.Expense
                        || account.AcctType == (short)AccountType.OtherIncome
                        || account.AcctType == (short)AccountType.OtherExpense
                        || account.AcctType == (short)AccountType.CurrentEarning
                select new RptProfitAndLossYearToDate()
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
                    IsCurrentYearEarning = account.AcctType == (short)AccountType.CurrentEarning,
                    Balance = totalSummary.Where(x => x.AccountId == account.RecordID).Sum(x => x.Amount) * ((account.SubAcctType == (short)SubAccountType.Income || account.AcctType == (short)AccountType.CurrentEarning) ? -1 : 1)
                };

   
            IQueryable<RptProfitAndLossYearToDate> query = groupedAccounts.AsQueryable();
            if (allData == false)
            {
                query = Filter80DataPercentIfEnabled(query);
            }
            // AddHeaders returns an in-memory queryable of header rows; ToList copies it into the
            // returned list.
            var rptModel = AddHeaders(query, startDate, endDate, p13Option, source);
            return rptModel.ToList();
        }

        /// <summary>
        /// Percentage-of-sales analysis for startdate..enddate, where totalIncome is the sum of
        /// Revenue-type rows in that range. Each account's Amount is its summed rows, negated for
        /// the Income subtype or the CurrentEarning type. PercentageOfTotal divides that by
        /// -totalIncome for cost and expense types and by totalIncome otherwise, using 1 when
        /// totalIncome is 0. For example, totalIncome -5,000 and an expense Amount of 1,000 give
        /// 0.2. PercentageAmount keeps the signed divisor without the zero substitution.
        /// </summary>
        public IReadOnlyList<IRptProfitAndLossPercentSalesAnalysis> GetRptProfitAndLossPercentSalesAnalysisReport(DateTime startdate, DateTime enddate, 
            Period13Options p13Option, DataSource source = DataSource.Actual)
        {
            var genLed = new BusinessService(this.institutionCode).GetGeneralLedgerSettings();
            var totalSummary = retriveProfitNLossTotalSummary(startdate, enddate, source);
            var totalIncome = totalSummary.Where(b => b.AccountType == AccountType.Revenue).
                                    Sum(x => x.Amount);

            var reportItems = RetrieveReportAccounts().ToList()
                .Select(account => new RptProfitAndLossPercentSalesAnalysis()
                {
                    Id = account.RecordID,
                    Identifier = account.Identifier,
                    AccountName = account.AccountName,
                    AccountType = (AccountType)account.AcctType,
                    SubType = (SubAccountType)account.SubAcctType,
                    Level = account.ChartLevel,
                    IsHeader = account.IsHeader,
                    IsVisible = account.IsVisible,
                    IsCurrentYearEarning = account.AcctType == (short)AccountType.CurrentEarning,
                    ShowReportSubTotal = account.ReportSubtotal,
                    ParentId = account.ParentPtr,
                    Amount = totalSummary.Where(x => x.AccountId == account.RecordID).Sum(x => x.Amount) * ((account.SubAcctType == (short)SubAccountType.Income || account.AcctType == (short)AccountType.CurrentEarning) ? -1 : 1),
                    PercentageOfTotal = (totalSummary.Where(x => x.AccountId == account.RecordID).Sum(x => x.Amount) * ((account.SubAcctType == (short)SubAccountType.Income || account.AcctType == (short)AccountType.CurrentEarning) ? -1 : 1))
                        / ((account.AcctType == (short)AccountType.CostOfSales || account.AcctType == (short)AccountType.Expense
                        || account.AcctType == (short)AccountType.OtherExpense)
                        ? (totalIncome == 0 ? 1 : totalIncome * -1)
                        : (totalIncome == 0 ? 1 : totalIncome)),
                    PercentageAmount = (account.AcctType == (short)AccountType.CostOfSales || account.AcctType == (short)AccountType.Expense
                        || account.AcctType == (short)AccountType.OtherExpense) ? totalIncome * -1 : totalIncome
                });


            // After filtering, AddSalesAnalysisHeaders refreshes the amounts of
            // non-profit-and-loss subtypes, adds previous-period figures and recomputes the
            // percentages. Its values are multiplied by 100 and replace the fractions set above.
            var acc80P = Filter80DataPercentIfEnabled(reportItems);
            return AddSalesAnalysisHeaders(acc80P, startdate.GetVALNEVIKFiscalPeriod(),enddate.GetVALNEVIKFiscalPeriod()).ToList();
        }

        /// <summary>
        /// The fiscal range from fromPeriod to toPeriod and the range returned by period.Previous,
        /// which is told whether AccountingMethod is 2, give the current and prior windows.
        /// Children outside the listed profit-and-loss subtypes read Amount and PreviousAmount from
        /// actual balances over those windows, using the cash or accrual lookup. The listed
        /// subtypes keep the Amount set by the caller and are not assigned a PreviousAmount here.
        /// Both amounts then pass through GetAccountBalance before the percentages are taken.
        /// </summary>
        private IEnumerable<IRptProfitAndLossPercentSalesAnalysis> AddSalesAnalysisHeaders(
            IEnumerable<RptProfitAndLossPercentSalesAnalysis> reportCategories, VALNEVIKFiscalPeriod fromPeriod, VALNEVIKFiscalPeriod toPeriod)
        {
            var genLed = new BusinessService(this.institutionCode).GetGeneralLedgerSettings();
            var reportObjs = reportCategories.Where(x => x.IsHeader).ToList();

            IDateRange period = new FiscalDateRange(fromPeriod, toPeriod);
            IDateRange previousPeriod = period.Previous(genLed.AccountingMethod == 2);

            var profitAndLossReportHelper = new ProfitAndLossReportHelper(this);

            foreach (var header in reportObjs)
            {
                var mappedAccounts = reportCategories.Where(x => x.ParentId == header.Id).ToList();

                foreach (var mappedAccount in mappedAccounts)
                {

                    switch (mappedAccount.SubType)
                    {
                        case SubAccountType.Sales:
                        case SubAccountType.Income:
                        case SubAccountType.DiscountIncome:
                        case SubAccountType.CostOfSales:
                        case SubAccountType.OtherIncome:
                        case SubAccountType.Expense:
                        case SubAccountType.OtherExpense:
                        case SubAccountType.DepreciationExpense:
                            break;
                        default:

                            if (genLed.AccountingMethod == 2)
                            {
                                mappedAccount.Amount = GetAccountPeriodCashBalance(
                                     mappedAccount.Id,
                                    period.StartDateTime,
                                    period.EndDateTime, DataSource.Actual).Amount;

                                mappedAccount.PreviousAmount = GetAccountPeriodCashBalance(
                                    mappedAccount.Id,
                                    previousPeriod.StartDateTime,
                                    previousPeriod.EndDateTime, DataSource.Actual).Amount;
                            }
                            else
                            {
                                mappedAccount.Amount = GetAccountPeriodBalance(
                                     mappedAccount.Id,
                                    period.StartDateTime,
                                    period.EndDateTime, DataSource.Actual).Amount;

                                mappedAccount.PreviousAmount = GetAccountPeriodBalance(
                                    mappedAccount.Id,
                                    previousPeriod.StartDateTime,
                                    previousPeriod.EndDateTime, DataSource.Actual).Amount;
                            }
                            break;
                    }

                    mappedAccount.Amount = profitAndLossReportHelper.GetAccountBalance(mappedAccount.AccountType, mappedAccount.Amount);
                    mappedAccount.PreviousAmount = profitAndLossReportHelper.GetAccountBalance(mappedAccount.AccountType, mappedAccount.PreviousAmount);
                    // PercentageAmount is the period's income, the divisor of the percentage of
                    // sales; with no income it is replaced by 1, as above, so the zero checks on
                    // the next two lines never trigger.
                    mappedAccount.PercentageAmount = mappedAccount.PercentageAmount == 0 ? 1 : mappedAccount.PercentageAmount;
                    // Each child's amounts become percentages of the divisor: Amount 1,000 over a
                    // PercentageAmount of 5,000 gives 20.
                    mappedAccount.PercentageOfTotal = mappedAccount.PercentageAmount == 0 ? 0 : (mappedAccount.Amount / mappedAccount.PercentageAmount)*100;
                    mappedAccount.PercentagePreviousOfTotal = mappedAccount.PercentageAmount == 0 ? 0 : (mappedAccount.PreviousAmount / mappedAccount.PercentageAmount)*100;
                }

                // Header amounts sum the children after their final adjustment. The header's
                // PercentageAmount sums the children's divisors, including any 1 put in for zero,
                // and header percentages are not set here.
                header.Amount = mappedAccounts.Sum(ext => ext.Amount);
                header.PreviousAmount = mappedAccounts.Sum(p => p.PreviousAmount);

                header.PercentageAmount = mappedAccounts.Sum(ext => ext.PercentageAmount);
                header.ChildItems = mappedAccounts;
                // Each header is yielded once its children are done, so the work happens as the
                // caller enumerates.
                yield return header;

            }

        }

        /// <summary>
        /// Profit-and-loss spreadsheet over twelve consecutive period numbers, starting at
        /// parameters.FiscalPeriod, within one balancing year. Registers of the chosen data source
        /// are limited to profit-and-loss account types and loaded once.
        /// ProfitAndLossReportHelper.GetMultiPeriodSpreadsheetBalance then builds each account's
        /// Periods array from that list. Accounts removed before the first day of fiscalYear are
        /// left out, and rows are sorted by Identifier before headers are totalled.
        /// </summary>
        public IReadOnlyList<IRptProfitAndLossMultiPeriodSpreadsheet> GetRptProfitAndLossMultiPeriodSpreadsheet(FinancialStatementsParameters parameters)
        {
            var fiscalPeriod = parameters.FiscalPeriod;
            var fiscalYear = parameters.FiscalYear;
            // new DateTime(fiscalYear, fiscalPeriod, 1) uses the period number as a month, so
            // fiscalPeriod must be between 1 and 12 or the constructor throws
            // ArgumentOutOfRangeException.
            var fiscalDateFrom = new DateTime(fiscalYear, fiscalPeriod, 1);
            // firstDayOfFiscalYear is the calendar start of fiscalYear; the account query below
            // uses it to filter removed accounts.
            var firstDayOfFiscalYear = new DateTime(fiscalYear, 1, 1);
            var lastDayOfFiscalYear = new DateTime(fiscalYear, 12, 31);


            // get the register records that belong to profit and loss accounts.
            var registersRequested = dbContext.Set<PAccountRegister>()
                                                .UsingNoLockHint()
                                                .Where(x =>
                                                        x.DataSource == parameters.DataSource &&
                                                        !ActiveCompanyAccounts.IsOnly80PercentView &&
                                                        x.YearBalancing == fiscalYear &&
                                                        (x.RemovedDate == null || x.RemovedDate >= fiscalDateFrom) &&
                                                        (x.Period >= fiscalPeriod && x.Period <= fiscalPeriod + 11))
                                                .Join(dbContext.Set<PAccount>().Where(x =>
                                                        new List<short> { (short)AccountType.Revenue, (short)AccountType.CostOfSales, (short)AccountType.Expense,
                                                                                (short)AccountType.OtherIncome, (short)AccountType.OtherExpense }.Contains(x.AcctType))
                                                              .UsingNoLockHint(),
                                                      register => register.AccountPtr,
                                                      account => account.RecordID,
                                                      (register, account) => register);


            // registersRequested is a deferred query for rows of fiscalYear whose Period lies from
            // fiscalPeriod to fiscalPeriod + 11, such as 4 through 15 for period 4. It also
            // excludes rows removed before fiscalDateFrom. It runs only at the ToList inside the
            // LogAction block.
            IEnumerable<PAccountRegister> registers = registersRequested;
            // The query executes inside a LogAction scope named after the method.
            using (var action = new LogAction("GetRptProfitAndLossMultiPeriodSpreadsheet"))
            {
                registers = registersRequested.ToList();
            }


            var profitAndLossHelper = new ProfitAndLossReportHelper(this);

            // Accounts stay a query until the ToList in the second LogAction block, and
            // Filter80DataPercentIfEnabled is applied to that query.
            var accounts = dbContext.Set<PAccount>().UsingNoLockHint();
            var accountList = Filter80DataPercentIfEnabled(accounts);

            // Periods is filled by calling the helper inside Select with the in-memory registers
            // list. OrderBy sorts rows by Identifier, which also sets the order in which headers
            // are yielded.
            var query = accountList
                   .Where(x => x.AcctType == (short)AccountType.Revenue || x.AcctType == (short)AccountType.CostOfSales || x.AcctType == (short)AccountType.Expense
                        || x.AcctType == (short)AccountType.OtherIncome || x.AcctType == (short)AccountType.OtherExpense)
                   .Where(account => account.RemovedDate == null || account.RemovedDate >= firstDayOfFiscalYear)
                   .Select(account => new RptProfitAndLossMultiPeriodSpreadsheet()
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
                       Periods = profitAndLossHelper.GetMultiPeriodSpreadsheetBalance(account, registers, fiscalPeriod, fiscalYear).ToArray()
                   })
                   .OrderBy(x => x.Identifier);

            IEnumerable<RptProfitAndLossMultiPeriodSpreadsheet> result = query;
            using (var action = new LogAction("GetRptProfitAndLossMultiPeriodSpreadsheet accounts query"))
            {
                result = query.ToList();
            }
            // result is already a list, so the header loop sees the same row objects on every
            // pass.
            var accountsList = AddHeaders(result);
            return accountsList.ToList();
        }

        /// <summary>
        /// Header step shared by the single-year and multi-year spreadsheets. Each header's Periods
        /// becomes the element-wise sum of its direct children's Periods, and a child without
        /// Periods counts as 0. The loop runs inside a LogAction scope while the caller enumerates.
        /// </summary>
        private IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> AddHeaders(
            IEnumerable<RptProfitAndLossMultiPeriodSpreadsheet> reportCategories)
        {
            var headers = reportCategories.Where(x => x.IsHeader);
            using (var action = new LogAction("GetRptProfitAndLossMultiPeriodSpreadsheet addheader loop"))
            {
                foreach (var header in headers)
                {
                    var mappedAccounts = reportCategories.Where(x => x.ParentId == header.Id);

                    // Periods can be null, as it is for header rows in the multi-year report. It is
                    // then sized from the first child that has periods; if no child has any, the
                    // null-conditional makes the loop run zero times and leaves Periods null.
                    header.Periods = header.Periods ?? mappedAccounts.FirstOrDefault(c => c.Periods != null)?.Periods.ToArray();
                    for (int i = 0; i < header.Periods?.Length; i++)
                    {
                        var header1 = i;
                        // For example, children [10, 20, 30] and null give [10, 20, 30].
                        header.Periods[i] = mappedAccounts.Sum(pr => pr.Periods?[header1]??0);
                    }
                    header.ChildItems = mappedAccounts;
                    yield return header;
                }
            }
        }
        /// <summary>
        /// Profit-and-loss spreadsheet over NoOfPeriods periods from GetPeriods, built from account
        /// journals rather than register rows. Header accounts get null Periods and UnitCount.
        /// Every other account gets one Amount and one UnitCount per calendar month covered by the
        /// periods, ordered by year and then month. AddHeaders then sizes and fills each header
        /// from its children.
        /// </summary>
        public IReadOnlyList<IRptProfitAndLossMultiPeriodSpreadsheet> GetRptProfitAndLossMultiPeriodSpreadsheetMultiYear(FinancialStatementsParameters parameters, int NoOfPeriods)
        {

            var periods = GetPeriods(parameters.FiscalPeriod, parameters.FiscalYear, NoOfPeriods, parameters.Period13Option);

            // The earliest period date starts the journal window, and the latest is extended to
            // the last day of its month to end it. With no periods, both are derived from
            // default(DateTime).
            var fromDate = periods.OrderBy(x => x.Date).FirstOrDefault();
            var toDate = periods.OrderBy(x => x.Date).LastOrDefault().AddMonths(1).AddDays(-1);

            var accounts = dbContext.Set<PAccount>();

            var accountList = Filter80DataPercentIfEnabled(accounts);

            isWorkInprogress = false;
            // Journals for fromDate..toDate are fetched once; each account-month then looks up its
            // entry in this list.
            var accJournals = getAccountJournals(fromDate, toDate);
            isWorkInprogress = false;

            // Only the needed columns are selected, and ToList runs the account query before the
            // per-account work runs in memory.
            var accBalances = accountList.Where(x => x.AcctType == (short)AccountType.Revenue || x.AcctType == (short)AccountType.CostOfSales || x.AcctType == (short)AccountType.Expense
                        || x.AcctType == (short)AccountType.OtherIncome || x.AcctType == (short)AccountType.OtherExpense)
                    .Select(x => new
                    {
                        x.RecordID,
                        x.Identifier,
                        x.AccountName,
                        x.AcctType,
                        x.SubAcctType,
                        x.IsHeader,
                        x.IsVisible,
                        x.ParentPtr,
                        x.ReportSubtotal,
                        x.ChartLevel
                    })
                    .ToList()
                    .Select(acct =>
                    {
                        // Periods are grouped by year and month, so periods that share a month
                        // form one column. Within a group, each period looks up the first journal
                        // for this account and month, counting 0 when there is none, and the group
                        // sums those values. For example, periods in three different months give
                        // three entries, and a month whose journal amount is 250 gives 250 in its
                        // slot.
                        var amounts = acct.IsHeader ? null : periods
                            .GroupBy(gp => new { gp.Year, gp.Month },
                                (key, elements) => new
                                {
                                    Key = key,
                                    Elements = elements
                                        .Select(c => new
                                        {
                                            Date = c,
                                            Journal = accJournals.FirstOrDefault(aj => aj.AccountId == acct.RecordID && aj.Year == c.Year && aj.Month == c.Month)
                                        })
                                        .Select(x => new
                                        {
                                            Amount = x.Journal?.Amount ?? 0,
                                            UnitCount = x.Journal?.UnitCount ?? 0
                                        })
                                })
                            .OrderBy(order => order.Key.Year)
                            .ThenBy(order => order.Key.Month)
                            .Select(amt => new
                            {
                                Amount = amt.Elements.Sum(x => x.Amount),
                                UnitCount = amt.Elements.Sum(x => x.UnitCount)
                            })
                            .ToList();

                        // Periods and UnitCount come from the same ordered list, so index i of
                        // both refers to the same month; for headers both stay null.
                        return new RptProfitAndLossMultiPeriodSpreadsheet()
                        {
                            Id = acct.RecordID,
                            Identifier = acct.Identifier,
                            AccountName = acct.AccountName,
                            AccountType = (AccountType)acct.AcctType,
                            SubType = (SubAccountType)acct.SubAcctType,
                            Level = acct.ChartLevel,
                            IsHeader = acct.IsHeader,
                            IsVisible = acct.IsVisible,
                            ParentId = acct.ParentPtr,
                            ShowReportSubTotal = acct.ReportSubtotal,
                            Periods = amounts?.Select(p => p.Amount).ToArray(),
                            UnitCount = amounts?.Select(p => p.UnitCount).ToArray()
                        };
                    });

            // ToList drives the AddHeaders iterator, which is when the header sums are calculated.
            var accountsList = AddHeaders(accBalances);
            return accountsList.ToList();
        }
    }
}
