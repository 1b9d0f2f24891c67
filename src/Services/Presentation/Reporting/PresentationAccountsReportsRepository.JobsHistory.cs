/*
 * Builds a per-job history report from job register rows, one RptJobHistory per job. An
 * opening-balance query sums every register row older than a cutoff year, and keeps jobs that have
 * no rows with zero totals. Then, for each job, SetJobPeriodValue is called once for each of the
 * 24 months starting one year before the start of the financial year: the first 12 go to the LY
 * periods and the next 12 to the CY periods. Two dictionaries, keyed by job id, number and name,
 * then supply the period-13 totals for last year and this year. All queries run inside one data
 * context, and the returned list holds the objects the loop changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts.Jobs;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Jobs;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {


        /// <summary>
        ///To fetch Job Historical Data for Last 13 Periods(Operating Months).
        /// </summary>
        internal IEnumerable<IRptJobsHistory> GetJobsHistoryList()
        {
            // Starting point for the 24 monthly slots: it is one year before StartOfFinancialYear,
            // so the month at offset 12 lands back on StartOfFinancialYear.
            DateTime fromDate = this._companyFile.AccountingProperties.StartOfFinancialYear.AddYears(-1);
            var currentFy = this._companyFile.AccountingProperties.CurrentFiscalYear;
            // This is 1 only when LastFiscalMonth is 0, and that is the single case in which
            // hasLessThan13OperatingMonths becomes false.
            var lastOperatingMonth = this._companyFile.AccountingProperties.LastFiscalMonth + 1;
            var hasLessThan13OperatingMonths = true;
            var lastLastYear = currentFy - 2;
            var lastYear = currentFy - 1;

            // This flag moves every year window below back by one year. With CurrentFiscalYear Y,
            // a true flag gives an opening cutoff of Y-3, LY period-13 years Y-4 and Y-3, and CY
            // period-13 years Y-3 and Y-2. A false flag gives Y-2, then Y-3 and Y-2, then Y-2 and
            // Y-1.
            if (lastOperatingMonth == 1)
            {
                hasLessThan13OperatingMonths = false;
            }

            // Every query below is run by ToList or ToDictionary inside this block, so the context
            // can be disposed before the list is returned.
            using (var efContext = this.CreateEFDataContext())
            {
                // Register rows whose Year is strictly below this value count toward the opening
                // balances. For example, with Y = 10 and the flag true, the value is 7, so years
                // up to 6 are included.
                int lastLastYearParam = hasLessThan13OperatingMonths ? lastLastYear - 1 : lastLastYear;
                var jobsQuery = efContext.GetTable<PJob>();
                var jobRegistersQuery = efContext.GetTable<PJobRegister>();

                // This is a left outer join. The job key pairs a constant true with the id, and
                // the register key pairs the year test with the job id. Only registers that pass
                // the year test can therefore match, and jobs with no passing rows still come
                // through via DefaultIfEmpty as a single row with null amounts. The decimal? casts
                // let Sum yield null for such a job, and ?? turns that null into 0, so every job
                // appears once with numeric opening balances.
                var result =
                    jobsQuery.GroupJoin(jobRegistersQuery,
                        job => new { JobId = job.RecordID, Condition = true },
                        jobReg => new { JobId = jobReg.JobId, Condition = jobReg.Year < lastLastYearParam },
                        (job, jobRegister) =>
                            new
                            {
                                job = job,
                                jobRegister = jobRegister
                            })
                        .SelectMany(
                            h => h.jobRegister.DefaultIfEmpty(),
                            (job, jr) => new
                            {
                                RecordID = job.job.RecordID,
                                Identifier = job.job.Identifier,
                                Name = job.job.Name,
                                Cost = jr.Cost,
                                Expense = jr.Expense,
                                Income = jr.Income
                            })
                        .GroupBy(jr => new
                        {
                            RecordID = jr.RecordID,
                            Identifier = jr.Identifier,
                            Name = jr.Name
                        }).Select(jobGroup => new RptJobHistory()
                        {
                            JobId = jobGroup.Key.RecordID,
                            JobNumber = jobGroup.Key.Identifier,
                            JobName = jobGroup.Key.Name,
                            OpenBalCOS = jobGroup.Sum(j => (decimal?)j.Cost) ?? 0,
                            OpenBalExp = jobGroup.Sum(j => (decimal?)j.Expense) ?? 0,
                            OpenBalInc = jobGroup.Sum(j => (decimal?)j.Income) ?? 0
                        }).ToList();

                var fromDate1 = fromDate;
                var toDate1 = fromDate1.AddMonths(23);

                var resultByMonth =
                    jobsQuery.Join(jobRegistersQuery,
                        job => job.RecordID,
                        jobReg => jobReg.JobId,
                        (job, jobReg) => new
                        {
                            job,
                            jobReg
                        }).Where(joined => (joined.jobReg.Year > fromDate1.Year
                                || joined.jobReg.Year == fromDate1.Year
                                && joined.jobReg.Month >= fromDate1.Month)
                            && (joined.jobReg.Year < toDate1.Year
                                    || joined.jobReg.Year == toDate1.Year
                                    && joined.jobReg.Month <= toDate1.Month))
                        .GroupBy(joined => new
                        {
                            RecordID = joined.job.RecordID,
                            Identifier = joined.job.Identifier,
                            Name = joined.job.Name,
                            Year = joined.jobReg.Year,
                            Month = joined.jobReg.Month
                        },
                        joined => joined.jobReg).Select(
                            jobGroup =>
                                new
                                {
                                    JobId = jobGroup.Key.RecordID,
                                    JobNumber = jobGroup.Key.Identifier,
                                    JobName = jobGroup.Key.Name,
                                    Year = jobGroup.Key.Year,
                                    Month = jobGroup.Key.Month,
                                    CostOfSales = jobGroup.Sum(j => (decimal?)j.Cost) ?? 0,
                                    Income = jobGroup.Sum(j => (decimal?)j.Income) ?? 0,
                                    Expense = jobGroup.Sum(j => (decimal?)j.Expense) ?? 0
                                }).ToDictionary(
                            row => new
                            {
                                JobId = row.JobId,
                                JobNumber = row.JobNumber,
                                JobName = row.JobName,
                                Year = row.Year,
                                Month = row.Month
                            },
                            row => new { Income = row.Income, Expense = row.Expense, CostOfSales = row.CostOfSales });

                // Base year for the LY period-13 window, which covers the two years just below it.
                // With Y = 10, a true flag gives base 8, so years 6 and 7 are summed; a false flag
                // gives base 9, so years 7 and 8 are summed.
                int ly13year = hasLessThan13OperatingMonths ? lastLastYear : lastYear;

                // This is an inner join, so a job with no register rows in the two years gets no
                // dictionary entry. The lookup below then leaves its LY period-13 fields as they
                // are. The key's anonymous type must keep the names, types and order of
                // jobHistory, or no lookup will match.
                var resultLY = jobsQuery.Join(jobRegistersQuery,
                    job => job.RecordID,
                    jobReg => jobReg.JobId,
                    (job, jobReg) => new { job = job, jobReg = jobReg })
                    .Where(joined => joined.jobReg.Year == ly13year - 2
                        || joined.jobReg.Year == ly13year - 1)
                    .GroupBy(joined => new
                        {
                            RecordID = joined.job.RecordID,
                            Identifier = joined.job.Identifier,
                            Name = joined.job.Name
                        },
                        joined => joined.jobReg)
                    .Select(jobGroup =>
                        new
                        {
                            JobId = jobGroup.Key.RecordID,
                            JobNumber = jobGroup.Key.Identifier,
                            JobName = jobGroup.Key.Name,
                            LYPeriod13COS = jobGroup.Sum(j => (decimal?)j.Cost13Period) ?? 0,
                            LYPeriod13Exp = jobGroup.Sum(j => (decimal?)j.Expense13Period) ?? 0,
                            LYPeriod13Inc = jobGroup.Sum(j => (decimal?)j.Income13Period) ?? 0
                        }).ToDictionary(row => new
                        {
                            JobId = row.JobId,
                            JobNumber = row.JobNumber,
                            JobName = row.JobName
                        },
                        row => new { LYPeriod13COS = row.LYPeriod13COS, LYPeriod13Exp = row.LYPeriod13Exp, LYPeriod13Inc = row.LYPeriod13Inc });

                // Base year for the CY period-13 window, one year above the LY base in both
                // branches. With Y = 10, a true flag gives base 9 (years 7 and 8), and a false
                // flag gives base 10 (years 8 and 9).
                int CYPeriod13Year = hasLessThan13OperatingMonths ? lastYear : currentFy;

                // This query is built the same way as the LY one but sums over the CY window.
                // Grouping by job makes each key unique, and without that uniqueness ToDictionary
                // would throw.
                var resultCY = jobsQuery.Join(jobRegistersQuery,
                    job => job.RecordID,
                    jobReg => jobReg.JobId,
                    (job, jobReg) => new { job = job, jobReg = jobReg })
                    .Where(joined => joined.jobReg.Year == CYPeriod13Year - 2
                    || joined.jobReg.Year == CYPeriod13Year - 1)
                   .GroupBy(joined => new
                       {
                           RecordID = joined.job.RecordID,
                           Identifier = joined.job.Identifier,
                           Name = joined.job.Name
                       },
                       joined => joined.jobReg)
                   .Select(jobGroup =>
                       new
                       {
                           JobId = jobGroup.Key.RecordID,
                           JobNumber = jobGroup.Key.Identifier,
                           JobName = jobGroup.Key.Name,
                           CYPeriod13COS = jobGroup.Sum(j => (decimal?)j.Cost13Period) ?? 0,
                           CYPeriod13Exp = jobGroup.Sum(j => (decimal?)j.Expense13Period) ?? 0,
                           CYPeriod13Inc = jobGroup.Sum(j => (decimal?)j.Income13Period) ?? 0
                       }).ToDictionary(row => new
                       {
                           JobId = row.JobId,
                           JobNumber = row.JobNumber,
                           JobName = row.JobName
                       },
                       row => new { CYPeriod13COS = row.CYPeriod13COS, CYPeriod13Exp = row.CYPeriod13Exp, CYPeriod13Inc = row.CYPeriod13Inc });

                // Each RptJobHistory is changed in place, so the list returned after the loop
                // carries every value set here.
                foreach (var rptJobHistories in result)
                {
                    // Anonymous types with the same property names, types and order compare by
                    // value. That lets this instance find the entries in resultLY and resultCY
                    // built from the same job's RecordID, Identifier and Name.
                    var jobHistory = new { JobId = rptJobHistories.JobId, JobNumber = rptJobHistories.JobNumber, JobName = rptJobHistories.JobName };
                    // Offsets 0 to 11 fill LY periods 1 to 12, one calendar month each from
                    // fromDate. Each call passes the selectors for cost of sales, income and
                    // expense, in that order.
                    var dateFromParam = fromDate.AddMonths(0);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam, j => j.LYPeriod1COS, j => j.LYPeriod1Inc, j => j.LYPeriod1Exp);
                    var dateFromParam1 = fromDate.AddMonths(1);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam1, j => j.LYPeriod2COS, j => j.LYPeriod2Inc, j => j.LYPeriod2Exp);
                    var dateFromParam2 = fromDate.AddMonths(2);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam2, j => j.LYPeriod3COS, j => j.LYPeriod3Inc, j => j.LYPeriod3Exp);
                    var dateFromParam3 = fromDate.AddMonths(3);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam3, j => j.LYPeriod4COS, j => j.LYPeriod4Inc, j => j.LYPeriod4Exp);
                    var dateFromParam4 = fromDate.AddMonths(4);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam4, j => j.LYPeriod5COS, j => j.LYPeriod5Inc, j => j.LYPeriod5Exp);
                    var dateFromParam5 = fromDate.AddMonths(5);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam5, j => j.LYPeriod6COS, j => j.LYPeriod6Inc, j => j.LYPeriod6Exp);
                    var dateFromParam6 = fromDate.AddMonths(6);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam6, j => j.LYPeriod7COS, j => j.LYPeriod7Inc, j => j.LYPeriod7Exp);
                    var dateFromParam7 = fromDate.AddMonths(7);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam7, j => j.LYPeriod8COS, j => j.LYPeriod8Inc, j => j.LYPeriod8Exp);
                    var dateFromParam8 = fromDate.AddMonths(8);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam8, j => j.LYPeriod9COS, j => j.LYPeriod9Inc, j => j.LYPeriod9Exp);
                    var dateFromParam9 = fromDate.AddMonths(9);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam9, j => j.LYPeriod10COS, j => j.LYPeriod10Inc, j => j.LYPeriod10Exp);
                    var dateFromParam10 = fromDate.AddMonths(10);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam10, j => j.LYPeriod11COS, j => j.LYPeriod11Inc, j => j.LYPeriod11Exp);
                    var dateFromParam11 = fromDate.AddMonths(11);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam11, j => j.LYPeriod12COS, j => j.LYPeriod12Inc, j => j.LYPeriod12Exp);
                    // Offset 12 equals StartOfFinancialYear, so offsets 12 to 23 fill CY periods 1
                    // to 12 across the current financial year.
                    var dateFromParam12 = fromDate.AddMonths(12);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam12, j => j.CYPeriod1COS, j => j.CYPeriod1Inc, j => j.CYPeriod1Exp);
                    var dateFromParam13 = fromDate.AddMonths(13);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam13, j => j.CYPeriod2COS, j => j.CYPeriod2Inc, j => j.CYPeriod2Exp);
                    var dateFromParam14 = fromDate.AddMonths(14);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam14, j => j.CYPeriod3COS, j => j.CYPeriod3Inc, j => j.CYPeriod3Exp);
                    var dateFromParam15 = fromDate.AddMonths(15);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam15, j => j.CYPeriod4COS, j => j.CYPeriod4Inc, j => j.CYPeriod4Exp);
                    var dateFromParam16 = fromDate.AddMonths(16);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam16, j => j.CYPeriod5COS, j => j.CYPeriod5Inc, j => j.CYPeriod5Exp);
                    var dateFromParam17 = fromDate.AddMonths(17);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam17, j => j.CYPeriod6COS, j => j.CYPeriod6Inc, j => j.CYPeriod6Exp);
                    var dateFromParam18 = fromDate.AddMonths(18);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam18, j => j.CYPeriod7COS, j => j.CYPeriod7Inc, j => j.CYPeriod7Exp);
                    var dateFromParam19 = fromDate.AddMonths(19);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam19, j => j.CYPeriod8COS, j => j.CYPeriod8Inc, j => j.CYPeriod8Exp);
                    var dateFromParam20 = fromDate.AddMonths(20);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam20, j => j.CYPeriod9COS, j => j.CYPeriod9Inc, j => j.CYPeriod9Exp);
                    var dateFromParam21 = fromDate.AddMonths(21);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam21, j => j.CYPeriod10COS, j => j.CYPeriod10Inc, j => j.CYPeriod10Exp);
                    var dateFromParam22 = fromDate.AddMonths(22);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam22, j => j.CYPeriod11COS, j => j.CYPeriod11Inc, j => j.CYPeriod11Exp);
                    var dateFromParam23 = fromDate.AddMonths(23);
                    this.SetJobPeriodValue(rptJobHistories, dateFromParam23, j => j.CYPeriod12COS, j => j.CYPeriod12Inc, j => j.CYPeriod12Exp);
                    // If the job has no resultLY entry, the lookup returns null.
                    var func =
                        Utilities.DictionaryExtensions.GetValueElseDefault(resultLY, jobHistory);
                    // When null comes back, the three LY period-13 fields keep whatever value
                    // RptJobHistory starts with.
                    if (func != null)
                    {
                        var valueItem = func;
                        rptJobHistories.LYPeriod13COS = valueItem.LYPeriod13COS;
                        rptJobHistories.LYPeriod13Exp = valueItem.LYPeriod13Exp;
                        rptJobHistories.LYPeriod13Inc = valueItem.LYPeriod13Inc;
                    }
                    // The CY period-13 totals come from resultCY with the same key, and a missing
                    // entry again leaves the fields untouched.
                    var func1 =
                        Utilities.DictionaryExtensions.GetValueElseDefault(resultCY, jobHistory);
                    if (func1 != null)
                    {
                        var valueItem1 = func1;
                        rptJobHistories.CYPeriod13COS = valueItem1.CYPeriod13COS;
                        rptJobHistories.CYPeriod13Exp = valueItem1.CYPeriod13Exp;
                        rptJobHistories.CYPeriod13Inc = valueItem1.CYPeriod13Inc;
                    }

                }

                // The opening balances came from the first query and the period values were set in
                // the loop, so this list is complete.
                return result;

            }
        }
    }
}
