/*
 * Builds a payroll-category summary for a reporting period by splitting the range into month or
 * quarter slices. Each slice is fetched through the six-argument GetPayrollCategorySummary
 * overload, with exactly one flag set to match the slice's position. For the multi-slice periods,
 * the slice results are concatenated with Union and then regrouped by payroll category id. Each
 * group becomes one RptRegisterDetail that carries per-slice sums plus a grand-total column. A
 * one-month period skips the regrouping and returns the overload's list unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Returns one row per payroll category. Which calendar boundaries are used depends only on
        /// reportingPeriod: fromDate is used as a start only for the first slice of the three-month
        /// cases and for the single OneMonth call. Years come from fromDate for July–December
        /// boundaries and from toDate for January–June boundaries. Any enum value not handled by
        /// the switch yields an empty list.
        /// </summary>
        public IEnumerable<IRptRegisterDetail> GetPayrollCategorySummary(DateTime fromDate,
                                                                         DateTime toDate,
                                                                         ReportingPeriod reportingPeriod)
        {
            // Holds the final result. It starts empty so an unhandled period returns an empty list
            // rather than null.
            var payrollCategories = new List<IRptRegisterDetail>();
            // Stays null for OneMonth and unhandled periods. This is what makes the regrouping
            // block below run only for the multi-slice cases.
            IEnumerable<IRptRegisterDetail> periodCategories = null;

            switch (reportingPeriod)
            {
                // The overload's list is the answer here. Only the first flag is set, and no
                // regrouping or total column is added.
                case ReportingPeriod.OneMonth:
                    payrollCategories = GetPayrollCategorySummary(fromDate, toDate, true, false, false, false);
                    break;
                case ReportingPeriod.ThreeMonths:
                    // The first slice runs from fromDate to 31 July of fromDate's year, then
                    // August and September follow as whole months. toDate is not read in this
                    // case; for example, fromDate 1 July 2023 gives the slices 1–31 Jul, 1–31 Aug
                    // and 1–30 Sep 2023.
                    List<IRptRegisterDetail> firstMonth = GetPayrollCategorySummary(fromDate, new DateTime(fromDate.Year, 7, 31), true, false, false, false);
                    List<IRptRegisterDetail> secondMonth = GetPayrollCategorySummary(new DateTime(fromDate.Year, 8, 1),
                                                                                     new DateTime(fromDate.Year, 8, 31),
                                                                                     false, true, false, false);
                    List<IRptRegisterDetail> thirdMonth = GetPayrollCategorySummary(new DateTime(fromDate.Year, 9, 1),
                                                                                    new DateTime(fromDate.Year, 9, 30), false,
                                                                                    false, true, false);
                    // Union both concatenates the slices and drops elements the default equality
                    // comparer of the row type treats as equal. Rows are only merged by category
                    // further down.
                    periodCategories = firstMonth.Union(secondMonth).Union(thirdMonth);
                    break;
                case ReportingPeriod.ThreeMonthsOctober:
                    // Same shape as the July case, shifted to October, November and December of
                    // fromDate's year.
                    List<IRptRegisterDetail> firstMonth3mo = GetPayrollCategorySummary(fromDate,
                                                                                       new DateTime(fromDate.Year, 10, 31),
                                                                                       true, false, false, false);
                    List<IRptRegisterDetail> secondMonth3mo = GetPayrollCategorySummary(new DateTime(fromDate.Year, 11, 1),
                                                                                        new DateTime(fromDate.Year, 11, 30),
                                                                                        false, true, false, false);
                    List<IRptRegisterDetail> thirdMonth3mo = GetPayrollCategorySummary(new DateTime(fromDate.Year, 12, 1),
                                                                                       new DateTime(fromDate.Year, 12, 31),
                                                                                       false, false, true, false);
                    periodCategories = firstMonth3mo.Union(secondMonth3mo).Union(thirdMonth3mo);
                    break;
                case ReportingPeriod.ThreeMonthsJanuary:
                    // This quarter lies in toDate's year, so its month boundaries use toDate.Year.
                    // fromDate only starts the first slice, which ends 31 January.
                    List<IRptRegisterDetail> firstMonth3moJanuary = GetPayrollCategorySummary(fromDate,
                                                                                              new DateTime(toDate.Year, 1, 31), true,
                                                                                              false, false, false);
                    // The February end date comes from DateUtility.GetLastDayOfThisMonth instead
                    // of a fixed day, since February's length varies by year.
                    List<IRptRegisterDetail> secondMonth3moJanuary = GetPayrollCategorySummary(new DateTime(toDate.Year, 2, 1),
                                                                                               DateUtility.GetLastDayOfThisMonth(new DateTime(toDate.Year, 2, 1)),
                                                                                               false, true, false, false);
                    List<IRptRegisterDetail> thirdMonth3moJanuary = GetPayrollCategorySummary(new DateTime(toDate.Year, 3, 1),
                                                                                              new DateTime(toDate.Year, 3, 31), false,
                                                                                              false, true, false);
                    periodCategories = firstMonth3moJanuary.Union(secondMonth3moJanuary).Union(thirdMonth3moJanuary);
                    break;
                case ReportingPeriod.ThreeMonthsApril:
                    // April, May and June of toDate's year. The last slice ends at
                    // DateUtility.PayrollYearEndDate for that year rather than at a fixed 30 June.
                    List<IRptRegisterDetail> firstMonth3moApril = GetPayrollCategorySummary(fromDate,
                                                                                            new DateTime(toDate.Year, 4, 30), true,
                                                                                            false, false, false);
                    List<IRptRegisterDetail> secondMonth3moApril = GetPayrollCategorySummary(new DateTime(toDate.Year, 5, 1),
                                                                                             new DateTime(toDate.Year, 5, 31), false,
                                                                                             true, false, false);
                    List<IRptRegisterDetail> thirdMonth3moApril = GetPayrollCategorySummary(new DateTime(toDate.Year, 6, 1),
                                                                                            DateUtility.PayrollYearEndDate(toDate.Year),
                                                                                            false, false, true, false);
                    periodCategories = firstMonth3moApril.Union(secondMonth3moApril).Union(thirdMonth3moApril);
                    break;
                case ReportingPeriod.FourMonths:
                    // Here each "month" slice is a quarter: Jul–Sep and Oct–Dec of fromDate's
                    // year, then Jan–Mar and April to the payroll year end of toDate's year.
                    // fromDate's day and month are ignored, and only its year is used.
                    List<IRptRegisterDetail> firstMonth4mo = GetPayrollCategorySummary(new DateTime(fromDate.Year, 7, 1),
                                                                                       new DateTime(fromDate.Year, 9, 30), true, false,
                                                                                       false, false);
                    List<IRptRegisterDetail> secondMonth4mo = GetPayrollCategorySummary(new DateTime(fromDate.Year, 10, 1),
                                                                                        new DateTime(fromDate.Year, 12, 31), false,
                                                                                        true, false, false);
                    List<IRptRegisterDetail> thirdMonth4mo = GetPayrollCategorySummary(new DateTime(toDate.Year, 1, 1),
                                                                                       new DateTime(toDate.Year, 3, 31), false, false,
                                                                                       true, false);
                    List<IRptRegisterDetail> fourthMonth4mo = GetPayrollCategorySummary(new DateTime(toDate.Year, 4, 1),
                                                                                        DateUtility.PayrollYearEndDate(toDate.Year),
                                                                                        false, false, false, true);
                    // The four quarter lists are combined in slice order, so the first row of each
                    // category group below comes from the earliest slice that returned it.
                    periodCategories = firstMonth4mo.Union(secondMonth4mo).Union(thirdMonth4mo).Union(fourthMonth4mo);
                    break;
            }

            // Reached only by the three-month and four-month cases, which are the ones that set
            // periodCategories.
            if (periodCategories != null)
            {
                // Rows are grouped by PayrollCategory.Id, so a category appearing in several
                // slices, or on several rows, becomes one output row. Employee, Id and
                // PayrollCategory are copied from the group's first row, and each period column is
                // summed across the group. Period4 then holds the three-slice total; for example,
                // period amounts 100, 250 and 50 give Period4Amount 400. In the four-month branch
                // Period4 is the fourth quarter's own sum, and Period5 holds the total of all
                // four. ToList materialises the groups before projection.
                if (reportingPeriod == ReportingPeriod.ThreeMonths ||
                                reportingPeriod == ReportingPeriod.ThreeMonthsOctober ||
                                reportingPeriod == ReportingPeriod.ThreeMonthsJanuary ||
                                reportingPeriod == ReportingPeriod.ThreeMonthsApril)
                    payrollCategories.AddRange(
                        periodCategories.GroupBy(r => new { Id = r.PayrollCategory.Id }).ToList().Select(
                            gr => new { gr, firstResult = gr.First() }).Select(a => new RptRegisterDetail
                            {
                                Employee = a.firstResult.Employee,
                                Id = a.firstResult.Id,
                                PayrollCategory = a.firstResult.PayrollCategory,
                                Period1Amount = a.gr.Sum(r => r.Period1Amount),
                                Period1Hours = a.gr.Sum(r => r.Period1Hours),
                                Period2Amount = a.gr.Sum(r => r.Period2Amount),
                                Period2Hours = a.gr.Sum(r => r.Period2Hours),
                                Period3Amount = a.gr.Sum(r => r.Period3Amount),
                                Period3Hours = a.gr.Sum(r => r.Period3Hours),
                                Period4Amount =
                                    a.gr.Sum(r => r.Period1Amount) + a.gr.Sum(r => r.Period2Amount) +
                                    a.gr.Sum(r => r.Period3Amount),
                                Period4Hours =
                                    a.gr.Sum(r => r.Period1Hours) + a.gr.Sum(r => r.Period2Hours) +
                                    a.gr.Sum(r => r.Period3Hours)
                            }));
                else if (reportingPeriod == ReportingPeriod.FourMonths)
                    payrollCategories.AddRange(
                        periodCategories.GroupBy(r => new { Id = r.PayrollCategory.Id }).ToList().Select(
                            gr => new { gr, firstResult = gr.First() }).Select(a => new RptRegisterDetail
                            {
                                Employee = a.firstResult.Employee,
                                Id = a.firstResult.Id,
                                PayrollCategory = a.firstResult.PayrollCategory,
                                Period1Amount = a.gr.Sum(r => r.Period1Amount),
                                Period1Hours = a.gr.Sum(r => r.Period1Hours),
                                Period2Amount = a.gr.Sum(r => r.Period2Amount),
                                Period2Hours = a.gr.Sum(r => r.Period2Hours),
                                Period3Amount = a.gr.Sum(r => r.Period3Amount),
                                Period3Hours = a.gr.Sum(r => r.Period3Hours),
                                Period4Amount = a.gr.Sum(r => r.Period4Amount),
                                Period4Hours = a.gr.Sum(r => r.Period4Hours),
                                Period5Amount =
                                    a.gr.Sum(r => r.Period1Amount) + a.gr.Sum(r => r.Period2Amount) +
                                    a.gr.Sum(r => r.Period3Amount) + a.gr.Sum(r => r.Period4Amount),
                                Period5Hours =
                                    a.gr.Sum(r => r.Period1Hours) + a.gr.Sum(r => r.Period2Hours) +
                                    a.gr.Sum(r => r.Period3Hours) + a.gr.Sum(r => r.Period4Hours)
                            }));
            }

            // For OneMonth this is the overload's own list. Otherwise it holds only the regrouped
            // rows, or stays empty when nothing matched.
            return payrollCategories;
        }
    }
}
