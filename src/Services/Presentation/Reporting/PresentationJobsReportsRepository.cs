/*
 * Builds job report rows from the company file's presentation database: a job list with per-job
 * income, cost and expense totals, a budget analysis rolled up the account tree, a profit and loss
 * with earlier job register history added to beginning balances, and job exception lists for
 * invoices, orders and quotes. Each public method opens its own EF context from the company file
 * given to the constructor and disposes it before returning. Rows are numbered in sequence once
 * they are assembled. Private helpers build lookup dictionaries keyed by record id, and static
 * helpers walk job parent chains, format addresses and card names, and compare identifiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.API.Enums;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationJobsReportsRepository
    { 
        /// <summary>
        /// Only keeps the company file; nothing is queried until a report method creates a data
        /// context from it.
        /// </summary>
        internal PresentationJobsReportsRepository(ICompanyFile companyFile) 
        {
            CompanyFile = companyFile;
        }
        
        /// <summary>
        /// Passed to the data context factory every time a context is created, so all reports read
        /// the same company file.
        /// </summary>
        private ICompanyFile CompanyFile { get; set; }

        #region Presentation Database 

        /// <summary>
        /// Returns a new context on each call; the caller owns it and disposes it through a using
        /// block.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads every job in one pass and then adds up its current job balances by account type,
        /// so jobs with no balances keep totals of zero.
        /// </summary>
        public IEnumerable<IRptJob> GetJobList()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Account type codes are cast to short to match the AcctType column, so Contains
                // can be used inside the query.
                var incomeType = new List<short> { (short)AccountType.Income, (short)AccountType.OtherIncome };
                var expenseType = new List<short> { (short)AccountType.Expense, (short)AccountType.OtherExpense };
                var costType = new List<short> { (short)AccountType.CostOfSales };

                // Each balance row counts toward only one of the three buckets; a row whose
                // account is of any other type adds zero to all three. The result is one row per
                // job id.
                var bal = from JBal in dataContext.GetTable<PJobBalance>()
                                      group new
                                      {
                                          JBal.JobId,
                                          Income = incomeType.Contains(JBal.Account.AcctType) ? JBal.CurrentBalance : 0,
                                          Expense = expenseType.Contains(JBal.Account.AcctType) ? JBal.CurrentBalance : 0,
                                          Cost = costType.Contains(JBal.Account.AcctType) ? JBal.CurrentBalance : 0
                                      }
                                      by JBal.JobId into gJobBal
                                      select new
                                      {
                                          JobId = gJobBal.Key,
                                          Income = gJobBal.Sum(x => x.Income),
                                          Expense = gJobBal.Sum(x => x.Expense),
                                          Cost = gJobBal.Sum(x => x.Cost)
                                      };

                // Parent and card are included because the row built below reads the parent's
                // identifier, walks the parent chain and formats the card name.
                var rows = from job in dataContext.GetTable<PJob>().Include(x => x.ParentPtrJob).Include(x => x.Card)
                           select job;

                // The jobs are materialized before projection because the parent-chain helpers and
                // the card name formatting run in memory; the three totals start at zero and are
                // filled in below.
                var result = rows.ToList().Select(job => new RptJob(
                                                            job.RecordID,
                                                            job.Name,
                                                            job.Identifier,
                                                            job.Description,
                                                            job.Contact,
                                                            job.Manager,
                                                            job.IsTrackReimbursements,
                                                            job.IsHeader,
                                                            job.IsActive,
                                                            job.StartDate,
                                                            job.EndDate,
                                                            job.PercentCompleted,
                                                            job.ParentPtrJob?.Identifier,
                                                            GetJobLevel(job.ParentPtrJob),
                                                            GetGrandParentJobRecordId(job.ParentPtrJob, job.Identifier),
                                                            job.CustomerCardId,
                                                            job.Card.GetCardNameLastCommaFirst(),
                                                            (decimal)0,
                                                            (decimal)0,
                                                            (decimal)0
                                                            )).ToList();

                // Enumerating bal runs the grouped query; each group's totals are added to the
                // matching row already in the list.
                bal.ForEach(
                    j =>
                    {
                        // First throws if a balance group's job id matches no loaded job.
                        var rs = result.First(x => x.Id == j.JobId);
                        rs.CurrentIncome += j.Income;
                        rs.CurrentCosts += j.Cost;
                        rs.CurrentExpenses += j.Expense;
                    });

                // Sorted by top parent identifier, then by level, then by identifier. A job
                // without a parent is level 1 and its children are level 2.
                return result.OrderBy(x => x.TopParentIdentifier).ThenBy(x => x.Level).ThenBy(x => x.Identifier).ToList<IRptJob>();
            }
        }

        /// <summary>
        /// Holds one job together with an account, its budget and its balance row.
        /// </summary>
        public class BudgetAnalysisRawData
        {
            public PJob Job { get; set; }
            public PAccount Account { get; set; }
            public PJobBudget Budget { get; set; }
            public PJobBalance Balance { get; set; }
        }
        /// <summary>
        /// Fetches the leaf rows and then adds summary rows for parent accounts, passing up from
        /// level 4 to level 2.
        /// </summary>
        public IEnumerable<IRptJobBudgetAnalysis> GetJobBudgetAnalysis(IEnumerable<int> jobList, bool isConsolidated)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // A null job list is treated as empty before it reaches either query path.
                jobList = jobList ?? new List<int>();


                var result = isConsolidated ? GetConsolidatedJobBudgetAnalysis(dataContext, jobList) : GetNonConsolidatedJobBudgetAnalysis(dataContext, jobList);

                // Levels run from deepest to shallowest. The rows added for parent accounts in one
                // pass are also part of result, so the next pass picks them up when their account
                // level matches and sums them again toward their own parent.
                for (int level = 4; level >= 2; level--)
                {
                    // Rows are grouped with the comparer built for the consolidated or
                    // non-consolidated case, and each group joins the account table on its parent
                    // id. This join runs in memory, so a group whose parent id is null matches no
                    // account and makes no summary row.
                    var entries = result
                                  .Where(g => g.Account.Level == level)
                                  .GroupBy(g => g, new RptJobBudgetAnalysisComparer(isConsolidated))
                                  .Join(dataContext.GetTable<PAccount>(),
                                        grp => grp.Key.Account.ParentId,
                                        account => (int?)account.RecordID,
                                        (grp, account) => new RptJobBudgetAnalysis
                                        {
                                            Account = new RptAccountSummary(account.RecordID, account.Identifier, account.AccountName, (int)account.AcctType, (int)account.SubAcctType, (int)account.ChartLevel, account.IsHeader, account.IsVisible, account.ParentPtr, true),
                                            Job = grp.Key.Job,
                                            Actual = grp.Sum(x => x.Actual),
                                            Budget = grp.Sum(x => x.Budget),
                                            AdjustedBudget = grp.Sum(x => x.AdjustedBudget),
                                            Difference = grp.Sum(x => x.Difference)
                                        })
                                  .ToList();

                    // The new rows are appended to the same list, so the returned list holds both
                    // the detail rows and the rolled-up rows.
                    result.AddRange(entries);
                }

                // Ids are given after all roll-ups are in and start at 1, so each row has a unique
                // position in the final list.
                int id = 1;
                result.ForEach(x => x.Id = id++);
                return result.ToList<IRptJobBudgetAnalysis>();
            }
        }

        /// <summary>
        /// Sums job register rows for one account and job whose year and month come before the
        /// month of fromDate. For example, a fromDate in month 3 of year Y counts every row of
        /// earlier years plus months 1 and 2 of Y. The day and time of fromDate are ignored.
        /// </summary>
        private static decimal GetJobHistoryBalance(IEFPresentationContext dataContext, AccountType accountType, int accountId, int jobId, DateTime fromDate)
        {
            // Income and other income accounts sum the Income column, and expense and other
            // expense accounts sum the Expense column. Any other account type, or an account with
            // no earlier rows, returns 0.
            if ((accountType == AccountType.Income || accountType == AccountType.OtherIncome) &&
                dataContext.GetTable<PJobRegister>().Where(jr => jr.AccountId == accountId && jr.JobId == jobId && (jr.Year < fromDate.Year || (jr.Year == fromDate.Year && jr.Month < fromDate.Month))).Select(jr => jr.Income).Any())
            {
                return dataContext.GetTable<PJobRegister>().Where(jr => jr.AccountId == accountId && jr.JobId == jobId && (jr.Year < fromDate.Year || (jr.Year == fromDate.Year && jr.Month < fromDate.Month))).Select(jr => jr.Income).Sum();

            }
            else if ((accountType == AccountType.Expense || accountType == AccountType.OtherExpense) &&
                     dataContext.GetTable<PJobRegister>().Where(jr => jr.AccountId == accountId && jr.JobId == jobId && (jr.Year < fromDate.Year || (jr.Year == fromDate.Year && jr.Month < fromDate.Month))).Select(jr => jr.Expense).Any())
            {
                return dataContext.GetTable<PJobRegister>().Where(jr => jr.AccountId == accountId && jr.JobId == jobId && (jr.Year < fromDate.Year || (jr.Year == fromDate.Year && jr.Month < fromDate.Month))).Select(jr => jr.Expense).Sum();

            }

            return 0;
        }
        /// <summary>
        /// Runs the per-job query and then merges its rows by account id, identifier, name and
        /// type, summing the three amounts. The merged rows set no Job, and their account summary
        /// carries only those four fields.
        /// </summary>
        private IEnumerable<RptJobProfitAndLoss> GeConsolidatedJobProfitAndLoss(IEFPresentationContext dataContext, IEnumerable<int> jobList, DateTime fromDate, DateTime firstDateOfFiscalYear, DateTime toDate, Period13Options option)
        {
            return GetNonConsolidatedJobProfitAndLoss(dataContext, jobList, fromDate, firstDateOfFiscalYear, toDate, option).GroupBy(jobPNL => new
            {
                jobPNL.Account.Id,
                jobPNL.Account.Identifier,
                jobPNL.Account.AccountName,
                jobPNL.Account.AccountType
            }, jobPNL => new
            {
                jobPNL.YearToDate,
                jobPNL.SelectedPeriod,
                jobPNL.BeginningBalance
            }).Select(g => new RptJobProfitAndLoss
            {
                Account = new RptAccountSummary
                {
                    Id = g.Key.Id,
                    Identifier = g.Key.Identifier,
                    AccountName = g.Key.AccountName,
                    AccountType = g.Key.AccountType
                },
                YearToDate = g.Sum(j => j.YearToDate),
                SelectedPeriod = g.Sum(j => j.SelectedPeriod),
                BeginningBalance = g.Sum(j => j.BeginningBalance)
            }).ToList();
        }
        /// <summary>
        /// financialYearFilterType picks the start of the fiscal year: -1 for the previous year, 0
        /// for the current year, 1 for the next year, and any other value falls back to the current
        /// year.
        /// </summary>
        public IEnumerable<IRptJobProfitAndLoss> GetJobProfitAndLoss(DateTime fromDate, DateTime toDate, int financialYearFilterType, IEnumerable<int> jobList, bool isConsolidated, Period13Options option)
        {
            ReportAccountBalanceHelper helper = new ReportAccountBalanceHelper(CompanyFile);
            DateTime firstDateOfFiscalYear;

            switch (financialYearFilterType)
            {
                case -1:
                    firstDateOfFiscalYear = helper.FirstDayOfPreviousFiscalYear;
                    break;
                case 0:
                    firstDateOfFiscalYear = helper.FirstDayOfCurrentFiscalYear;
                    break;
                case 1:
                    firstDateOfFiscalYear = helper.FirstDayOfNextFiscalYear;
                    break;
                default:
                    firstDateOfFiscalYear = helper.FirstDayOfCurrentFiscalYear;
                    break;
            }

            jobList = jobList ?? new List<int>();

            using (var dataContext = CreateEFDataContext())
            {
                // Both paths get fromDate with its time removed, and the chosen fiscal year start
                // is passed on to the query.
                var result = isConsolidated ? GeConsolidatedJobProfitAndLoss(dataContext, jobList, fromDate.Date, firstDateOfFiscalYear, toDate, option) : GetNonConsolidatedJobProfitAndLoss(dataContext, jobList, fromDate.Date, firstDateOfFiscalYear, toDate, option);

                foreach (var jobPNL in result)
                {
                    // Only rows tied to a job get the register history added to their beginning
                    // balance; consolidated rows skip this step unless their type supplies a Job.
                    if (jobPNL.Job != null)
                    {
                        jobPNL.BeginningBalance += GetJobHistoryBalance(dataContext, jobPNL.Account.AccountType, jobPNL.Account.Id, jobPNL.Job.Id, fromDate);
                    }
                }

                // Numbering starts at 1, as in the budget analysis.
                int id = 1;
                result.ForEach(x => x.Id = id++);
                return result.ToList<IRptJobProfitAndLoss>();
            }
        }

        /// <summary>
        /// In Job Exceptions (Invoiced), user can filter result on document status. For Sales e.g. Quote, Order, Invoice, TimeBilling
        /// </summary>
        public IEnumerable<IRptJobExceptionsInvoice> GetJobExceptionsInvoiceList(DateTime fromDate, DateTime toDate, int transactionType, SalePurchaseReportStatus status)
        {
            // The integer is cast straight to the journal type enum, and each document kind below
            // is added only when both the status and this type allow it. For example, status All
            // with type Sales collects invoice events, sale orders and sale quotes, but no
            // purchase orders or purchase quotes.
            var type = (SourceJournalTypes)transactionType;
            var result = new List<RptJobExceptionsInvoice>();

            using (var dataContext = CreateEFFlatDataContext())
            {
                //SalePurchaseReportStatus.Invoices
                if (status == SalePurchaseReportStatus.Invoices ||
                    status == SalePurchaseReportStatus.All ||
                    status == SalePurchaseReportStatus.Open ||
                    status == SalePurchaseReportStatus.BackOrder ||
                    status == SalePurchaseReportStatus.Closed)
                {
                    // This is the only branch that receives the status and the type, so the helper
                    // can filter further by them.
                    result.AddRange(GetJobExceptionsInvoiceForSalePurchaseEvent(dataContext, fromDate, toDate, type, status));
                }

                //SalePurchaseReportStatus.Orders
                //It's meaningless to get orders by type = Service, Professional and Item.
                //We could need these data only when type == All or Sales or Purchases
                if (status == SalePurchaseReportStatus.All ||
                    status == SalePurchaseReportStatus.Orders)
                {
                    // Orders and quotes are added only for types All, Sales or Purchases; any
                    // other type adds no rows here, even when the status asks for orders.
                    if (type == SourceJournalTypes.All || type == SourceJournalTypes.Sales)
                    {
                        result.AddRange(GetJobExceptionsInvoiceForSaleOrder(dataContext, fromDate, toDate));
                    }
                    if (type == SourceJournalTypes.All || type == SourceJournalTypes.Purchases)
                    {
                        result.AddRange(GetJobExceptionsInvoiceForPurchaseOrder(dataContext, fromDate, toDate));
                    }
                }

                //SalePurchaseReportStatus.Quotes
                if (status == SalePurchaseReportStatus.All || status == SalePurchaseReportStatus.Quotes)
                {
                    if (type == SourceJournalTypes.All || type == SourceJournalTypes.Sales)
                    {
                        result.AddRange(GetJobExceptionsInvoiceForSaleQuote(dataContext, fromDate, toDate));
                    }

                    if (type == SourceJournalTypes.All || type == SourceJournalTypes.Purchases)
                    {
                        result.AddRange(GetJobExceptionsInvoiceForPurchaseQuote(dataContext, fromDate, toDate));
                    }
                }
            }

            // Ids here start at 0, unlike the other reports in this class, which start at 1.
            int i = 0;
            result.ForEach(inv => inv.Id = i++);
            return result;
        }

        /// <summary>
        /// Maps each non-header account's RecordID to its name, formatted number and balance sheet
        /// flag. Account types 1, 2 and 3 count as balance sheet accounts.
        /// </summary>
        private Dictionary<int, AccountInfo> GetAcctInfoList(IEFFlatPresentationContext dataContext)
        {
            //Balance Sheet for Account Type 1, 2 & 3
            var BalanceSheetAcctTypeList = new List<short> { 1, 2, 3 };
            var AcctListCache = new Dictionary<int, AccountInfo>();
            // Key 0 is a blank entry that is not a balance sheet account, so lookups with an id of
            // 0 still find a value.
            AcctListCache.Add(0, new AccountInfo { isBS = false, AccountName = string.Empty, FormattedAccountNumber = string.Empty });

            var result = from f in dataContext.GetTable<PFAccount>()
                         where !f.IsHeader
                         select new { f.RecordID, f.AcctType, f.AccountName, f.Identifier };
            // Add throws if two accounts share a RecordID, so the ids must be unique and none of
            // them may be 0.
            result.ForEach(acct => AcctListCache.Add(acct.RecordID,
                                                    new AccountInfo
                                                    {
                                                        isBS = BalanceSheetAcctTypeList.Contains(acct.AcctType),
                                                        AccountName = acct.AccountName,
                                                        FormattedAccountNumber = acct.Identifier
                                                    }));
            return AcctListCache;
        }

        /// <summary>
        /// Lookup value for an account id: whether it is a balance sheet account, plus its name and
        /// formatted number.
        /// </summary>
        internal class AccountInfo
        {
            public bool isBS { get; set; }
            public string AccountName { get; set; }
            public string FormattedAccountNumber { get; set; }
        }

        /// <summary>
        /// Holds five addresses, a card name in last-comma-first form, and notes for one card.
        /// </summary>
        internal class CardInfo
        {
            public IRptAddresses Address1 { get; set; }
            public IRptAddresses Address2 { get; set; }
            public IRptAddresses Address3 { get; set; }
            public IRptAddresses Address4 { get; set; }
            public IRptAddresses Address5 { get; set; }
            public string CardNameLastCommaFirst { get; set; }
            public string Notes { get; set; }
        }

        /// <summary>
        /// Per-job totals for a date range. BeginBalance and EndingBalance are only filled in when
        /// the opening balance step runs.
        /// </summary>
        internal class JobInfo
        {
            public string Name { get; set; }
            public string Identifier { get; set; }
            public decimal BeginBalance { get; set; }
            public decimal Debit { get; set; }
            public decimal Credit { get; set; }
            public decimal EndingBalance { get; set; }
        }

        /// <summary>
        /// Returns every job keyed by RecordID, plus a blank entry at key 0. It adds debit and
        /// credit totals and, in some cases, beginning and ending balances.
        /// </summary>
        private Dictionary<int, JobInfo> GetJobInfo(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate, Dictionary<int, AccountInfo> AcctCache, bool includeBSAccounts)
        {
            // Opening balances are used only when balance sheet accounts are excluded and fromDate
            // falls on or after the first day of the month after LastFiscalMonth of the year
            // before CurrentFiscalYear. For example, with last fiscal month 6, that is the first
            // day of month 7 of the earlier year.
            var HasOpenningBalance = !includeBSAccounts && fromDate >= new DateTime(CompanyFile.AccountingProperties.CurrentFiscalYear - 1, CompanyFile.AccountingProperties.LastFiscalMonth, 1).AddMonths(1);
            var _result = from Job in dataContext.GetTable<PFJob>()
                          select new { JobId = Job.RecordID, Name = Job.Name, Identifier = Job.Identifier };
            // Every job starts with zero totals, so a job with no journal lines in the range still
            // appears.
            var Cache = _result.ToDictionary(j => j.JobId, j => new JobInfo
            {
                Name = j.Name,
                Identifier = j.Identifier
            });
            // Key 0 is a blank entry with all amounts zero.
            Cache.Add(0, new JobInfo { Identifier = string.Empty, BeginBalance = 0, Credit = 0, Debit = 0, EndingBalance = 0, Name = string.Empty });
            // Lines dated before fromDate are left out. Debit and Credit count only lines up to
            // toDate, but PostBalance counts every line from fromDate onward as debit minus
            // credit, even lines after toDate, and stays zero when there is no opening balance.
            // Unless includeBSAccounts is set, only account types 4 and higher are read.
            var result = from Jline in dataContext.GetTable<PFJournalLine>()
                         where Jline.JournalTransaction.DateOccurred >= fromDate && Jline.JobId != null && (includeBSAccounts || Jline.Account.AcctType >= 4)
                         group new { Jline.JournalTransaction.DateOccurred, Jline.IsCredit, Jline.Amount }
                         by new { Jline.JobId.Value } into gJob
                         select new
                         {
                             JobId = gJob.Key.Value,
                             Debit = gJob.Sum(p => p.DateOccurred <= toDate ? p.IsCredit ? 0 : p.Amount : 0),
                             Credit = gJob.Sum(p => p.DateOccurred <= toDate ? p.IsCredit ? p.Amount : 0 : 0),
                             PostBalance = HasOpenningBalance ? gJob.Sum(p => p.IsCredit ? -p.Amount : p.Amount) : 0
                         };
            // The cache indexer throws if a journal line carries a job id that is not in the job
            // table.
            foreach (var t in result)
            {
                var resultCache = Cache[t.JobId];
                resultCache.Debit = t.Debit;
                resultCache.Credit = t.Credit;
                resultCache.BeginBalance = t.PostBalance;
            }
            // Worked example: a job with debits of 100 and credits of 40 and no later lines has a
            // PostBalance of 60. An income balance of 500 adds 500 and an expense balance of 200
            // adds -200, so BeginBalance is 360, and EndingBalance is 360 - 100 + 40 = 300.
            if (HasOpenningBalance)
            {
                var AcctTypeGroup = new List<short> { (short)AccountType.Liability, (short)AccountType.Equity, (short)AccountType.Income, (short)AccountType.OtherIncome };

                // Liability, equity, income and other income balances keep their sign, and
                // balances of every other account type are negated before they are summed per job
                // and account type.
                var JBalresult = from JBal in dataContext.GetTable<PFJobBalance>()
                                 select new
                                 {
                                     JBal.JobId,
                                     JBal.Account.AcctType,
                                     OpenningBalance = (AcctTypeGroup.Contains(JBal.Account.AcctType) ? JBal.CurrentBalance : -JBal.CurrentBalance)
                                 };

                JBalresult.GroupBy(JBal => new { JBal.JobId, JBal.AcctType }).Select(gJobBal => new
                {
                    JobId = gJobBal.Key.JobId,
                    OpenningBalance = gJobBal.Sum(p => p.OpenningBalance)
                }).ToList().ForEach(OpBal =>
                {
                    Cache[OpBal.JobId].BeginBalance += OpBal.OpenningBalance;
                });
                // EndingBalance is worked out for every cache entry, including the blank entry at
                // key 0, and only in this branch; otherwise it stays zero.
                Cache.ForEach(c => c.Value.EndingBalance = c.Value.BeginBalance - c.Value.Debit + c.Value.Credit);
            }
            return Cache ?? new Dictionary<int, JobInfo>();
        }

        /// <summary>
        /// Maps "eventId-jobId" (for example "15-3") to the description of the first event line for
        /// that job in that business event. Only transactions dated between fromDate and toDate are
        /// included.
        /// </summary>
        private Dictionary<string, string> GetAllocationMemoList(IEFFlatPresentationContext dataContext, DateTime fromDate, DateTime toDate)
        {
            // The join is materialized before grouping, so the grouping and the choice of the
            // first line in each group run in memory.
            var result = (from JTrans in dataContext.GetTable<PFJournalTransaction>()
                          join Bel in dataContext.GetTable<PFBusinessEventLine>() on JTrans.BusinessEventId equals Bel.ParentBusinessEventId
                          where JTrans.DateOccurred >= fromDate && JTrans.DateOccurred <= toDate && Bel.JobId != null
                          select new
                          {
                              EventId = (int)JTrans.BusinessEventId,
                              JobId = (int)Bel.JobId,
                              AllocationMemo = Bel.Description
                          }).ToList()
                                .GroupBy(r => new { r.EventId, r.JobId })
                                .Select(gJTBel => new { gJTBel.Key.EventId, gJTBel.Key.JobId, Desc = gJTBel.FirstOrDefault() })
                                .ToDictionary(j => string.Format("{0}-{1}", j.EventId, j.JobId), j => j.Desc != null ? j.Desc.AllocationMemo : string.Empty);
            return result ?? new Dictionary<string, string>();
        }
        /// <summary>
        /// Maps each shipping method's RecordID to its description.
        /// </summary>
        private Dictionary<int, string> GetShippingMethodList(IEFFlatPresentationContext dataContext)
        {
            var result = dataContext.GetTable<PFShippingMethod>().ToDictionary(s => s.RecordID, s => s.Description);
            return result ?? new Dictionary<int, string>();
        }
        /// <summary>
        /// Compares in descending order: y is compared to x, so for numeric identifiers "10" sorts
        /// before "9". Non-numeric identifiers are compared after trimming and converting to upper
        /// case.
        /// </summary>
        private static int IdentifierComparer(string x, string y)
        {
            // When IsDigit holds for both values they are parsed as decimals and compared by value
            // rather than as text.
            if (x.IsDigit() && y.IsDigit())
            {
                decimal firstXInt;
                decimal.TryParse(x, out firstXInt);
                decimal firstYInt;
                decimal.TryParse(y, out firstYInt);
                return firstYInt.CompareTo(firstXInt);
            }

            // A non-empty y takes the case-insensitive, trimmed comparison; otherwise a plain
            // ordinal-culture CompareTo is used.
            if (!string.IsNullOrEmpty(y))
            {
                return y.Trim().ToUpper().CompareTo(x.Trim().ToUpper());
            }

            return y.CompareTo(x);
        }

        /// <summary>
        /// To check is the job header has Parent
        /// If Parent not found, its Identifier is GrandParent
        /// </summary>
        /// <param name="jobIdentifier">job Identifier</param>
        private static string GetGrandParentJobRecordId(PJob parentJob, string jobIdentifier)
        {
            // Walks up the parent chain and returns the identifier of the topmost ancestor; a job
            // with no parent returns its own identifier.
            string grandParentJobRecordId = jobIdentifier;
            for (var job = parentJob; job != null; job = job.ParentPtrJob)
            {
                grandParentJobRecordId = job.Identifier;
            }
            return grandParentJobRecordId;
        }

        /// <summary>
        /// Get job Level by counting the Parent
        /// </summary>
        private static int GetJobLevel(PJob parentJob)
        {
            // Counts one for the job itself and one for each ancestor. A null parent gives 1, and
            // a parent that has no parent gives 2.
            int level = 1;
            for (var job = parentJob; job != null; job = job.ParentPtrJob)
            {
                level++;
            }
            return level;
        }

        #endregion

        #region Private Filtration and Creation
        /// <summary>
        /// Builds a job row from nullable query columns, with defaults of false for flags and 0.0
        /// for percent completed.
        /// </summary>
        private static RptJob CreateJobInstance(int? jobId, string jobIdentifier, string jobName, string jobDescription, string subJobOf,
            bool? isActive, double? percentCompleted, bool? isTrackReimbursements, DateTime? startDate, DateTime? endDate,
            string manager, string contact, int? linkedCustomer, bool? linkedCustIsIndividual, string linkedCustCompanyName,
            string linkedCustName, string linkedCustName2)
        {
            // A row without a job id yields null instead of a job.
            if (!jobId.HasValue)
            {
                return null;
            }

            var rptJob = new RptJob
            {
                Id = jobId.Value,
                Identifier = jobIdentifier,
                Name = jobName,
                Description = jobDescription,
                SubJobOf = subJobOf,
                IsVisible = isActive ?? false,
                PercentCompleted = percentCompleted ?? 0.0,
                IsTrackingReimbursements = isTrackReimbursements ?? false,
                StartDate = startDate,
                EndDate = endDate,
                Manager = manager,
                Contact = contact,
                LinkedCustomerCardId = linkedCustomer,
            };

            // The customer name is set only when a customer card is linked; otherwise
            // LinkedCustomerName is left unset.
            if (linkedCustomer.HasValue)
            {
                rptJob.LinkedCustomerName = GetCardName(linkedCustomer, linkedCustIsIndividual, linkedCustCompanyName, linkedCustName, linkedCustName2);
            }

            return rptJob;
        }

        /// <summary>
        /// Returns empty when all five parts are null or empty.
        /// </summary>
        private static string GetAddress(string street, string city, string state, string postalCode, string country)
        {
            if (string.IsNullOrEmpty(street) && string.IsNullOrEmpty(city) && string.IsNullOrEmpty(state) &&
                string.IsNullOrEmpty(postalCode) && string.IsNullOrEmpty(country))
            {
                return string.Empty;
            }

            // Puts the street on the first line, the city, state and postal code on the second
            // line separated by spaces, and the country on the third line. Empty parts in a
            // partial address still leave their separators.
            return String.Format("{0}\r\n{1} {2} {3}\r\n{4}", street, city, state, postalCode, country);
        }

        /// <summary>
        /// Returns empty when no card id is given; a null isIndividual is treated as false when the
        /// card summary is built.
        /// </summary>
        private static string GetCardName(int? cardId, bool? isIndividual, string companyName, string name, string name2)
        {
            if (cardId.HasValue)
            {
                return RptCardHelper.CreateRptCardSummary(cardId.Value, isIndividual ?? false, companyName, name, name2).CardName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Short codes of the asset, equity and liability account types, in the same form as the
        /// AcctType column.
        /// </summary>
        private static readonly short[] BalanceSheetTypes = { (short)AccountType.Asset, (short)AccountType.Equity, (short)AccountType.Liability };

        #endregion
    }
}
