/*
 * Builds payroll register rows for a month, a quarter or a whole payroll year by calling the
 * flag-driven GetRegisterDetail overload once per slice of the period and merging the pieces. For
 * quarters and years, rows are grouped per employee and payroll category, each period column is
 * summed and a total column is added. The merged rows are then filtered against the current
 * payroll year's entitlement accruals. Each kept row's employee summary gets an Identifier built
 * from its card tags. Each of these two steps opens and disposes its own flat data context, and a
 * ReportingPeriod outside the handled cases yields an empty list.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.Services.Presentation;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        #region Payroll Register
        /// <summary>
        /// Each overload call below sets exactly one of its four flags, and the flag's position
        /// follows the call's place in the period: first slice sets the first flag, second the
        /// second, and so on.
        /// </summary>
        public IEnumerable<IRptRegisterDetail> GetRegisterDetail(DateTime fromDate, DateTime toDate, ReportingPeriod reportingPeriod)
        {
            // Holds Month rows as returned, or receives the grouped rows for quarters and years.
            List<IRptRegisterDetail> returnList = new List<IRptRegisterDetail>();
            // The list actually returned; it stays empty when nothing survives the entitlement
            // filter.
            var selectiveResult = new List<IRptRegisterDetail>();
            // Left null for Month and for unhandled periods, which makes both grouping steps skip.
            IEnumerable<IRptRegisterDetail> fromSelectiveResult = null;
            var toSelectiveResult = new List<IRptRegisterDetail>();

            switch (reportingPeriod)
            {
                case ReportingPeriod.Month:
                    // Month is not grouped, so rows keep whatever columns the overload filled.
                    returnList = GetRegisterDetail(fromDate, toDate, true, false, false, false);
                    break;
                case ReportingPeriod.Quarter1:
                    // Quarter1 runs from fromDate to the end of July, then August and September,
                    // all in fromDate's year.
                    var q1q1 = GetRegisterDetail(fromDate, new DateTime(fromDate.Year, 7, 31), true, false, false, false);
                    var q1q2 = GetRegisterDetail(new DateTime(fromDate.Year, 8, 1), new DateTime(fromDate.Year, 8, 31), false, true, false, false);
                    var q1q3 = GetRegisterDetail(new DateTime(fromDate.Year, 9, 1), new DateTime(fromDate.Year, 9, 30), false, false, true, false);
                    fromSelectiveResult = q1q1.Union(q1q2).Union(q1q3);
                    break;
                case ReportingPeriod.Quarter2:
                    var q2q1 = GetRegisterDetail(fromDate, new DateTime(fromDate.Year, 10, 31), true, false, false, false);
                    var q2q2 = GetRegisterDetail(new DateTime(fromDate.Year, 11, 1), new DateTime(fromDate.Year, 11, 30), false, true, false, false);
                    var q2q3 = GetRegisterDetail(new DateTime(fromDate.Year, 12, 1), new DateTime(fromDate.Year, 12, 31), false, false, true, false);
                    fromSelectiveResult = q2q1.Union(q2q2).Union(q2q3);
                    break;
                case ReportingPeriod.Quarter3:
                    // Quarter3 and Quarter4 take their month boundaries from toDate's year, and
                    // February's end comes from DateUtility rather than a fixed day.
                    var q3q1 = GetRegisterDetail(fromDate, new DateTime(toDate.Year, 1, 31), true, false, false, false);
                    var q3q2 = GetRegisterDetail(new DateTime(toDate.Year, 2, 1), DateUtility.GetLastDayOfThisMonth(new DateTime(toDate.Year, 2, 1)), false, true, false, false);
                    var q3q3 = GetRegisterDetail(new DateTime(toDate.Year, 3, 1), new DateTime(toDate.Year, 3, 31), false, false, true, false);
                    fromSelectiveResult = q3q1.Union(q3q2).Union(q3q3);
                    break;
                case ReportingPeriod.Quarter4:
                    var q4q1 = GetRegisterDetail(fromDate, new DateTime(toDate.Year, 4, 30), true, false, false, false);
                    var q4q2 = GetRegisterDetail(new DateTime(toDate.Year, 5, 1), new DateTime(toDate.Year, 5, 31), false, true, false, false);
                    // The last slice ends at DateUtility.PayrollYearEndDate, not at a fixed day.
                    var q4q3 = GetRegisterDetail(new DateTime(toDate.Year, 6, 1), DateUtility.PayrollYearEndDate(toDate.Year), false, false, true, false);
                    fromSelectiveResult = q4q1.Union(q4q2).Union(q4q3);
                    break;
                case ReportingPeriod.Year:
                    // Year ignores the day of fromDate and uses four fixed quarters:
                    // July–September and October–December of fromDate's year, then January–March
                    // and April to payroll year end of toDate's year.
                    var q5q1 = GetRegisterDetail(new DateTime(fromDate.Year, 7, 1), new DateTime(fromDate.Year, 9, 30), true, false, false, false);
                    var q5q2 = GetRegisterDetail(new DateTime(fromDate.Year, 10, 1), new DateTime(fromDate.Year, 12, 31), false, true, false, false);
                    var q5q3 = GetRegisterDetail(new DateTime(toDate.Year, 1, 1), new DateTime(toDate.Year, 3, 31), false, false, true, false);
                    // The only call that sets the fourth flag, so only Year rows can carry Period4
                    // figures.
                    toSelectiveResult = GetRegisterDetail(new DateTime(toDate.Year, 4, 1), DateUtility.PayrollYearEndDate(toDate.Year), false, false, false, true);
                    fromSelectiveResult = q5q1.Union(q5q2).Union(q5q3).Union(toSelectiveResult);
                    break;

            }

            // Rows are grouped on the row's Id and its category Id, and Employee, Id and
            // PayrollCategory come from the first row in each group. For example, three rows for
            // one employee and category with Period1Amount 100, Period2Amount 120 and
            // Period3Amount 90 become one row holding those three values and Period4Amount 310.
            var groupedList = fromSelectiveResult != null && (reportingPeriod == ReportingPeriod.Quarter1 ||
                                reportingPeriod == ReportingPeriod.Quarter2 ||
                                reportingPeriod == ReportingPeriod.Quarter3 ||
                                reportingPeriod == ReportingPeriod.Quarter4)
                                ? fromSelectiveResult.ToList()
                                .GroupBy(r => new { EmployeeId = r.Id, PayrollCategoryId = r.PayrollCategory.Id })
                                .Select(gr => new { gr, firstResult = gr.First() })
                                .Select(a => new RptRegisterDetail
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
                                    Period4Amount = a.gr.Sum(r => r.Period1Amount) + a.gr.Sum(r => r.Period2Amount) + a.gr.Sum(r => r.Period3Amount),
                                    Period4Hours = a.gr.Sum(r => r.Period1Hours) + a.gr.Sum(r => r.Period2Hours) + a.gr.Sum(r => r.Period3Hours)
                                })
                                : null;

            if (fromSelectiveResult != null && reportingPeriod == ReportingPeriod.Year)
            {

                // Year overwrites the null from the quarter test and adds a fourth summed column,
                // with Period5 as the total: hours of 10, 12, 8 and 11 give Period5Hours 41.
                groupedList = fromSelectiveResult.ToList()
                                .GroupBy(r => new { EmployeeId = r.Id, PayrollCategoryId = r.PayrollCategory.Id })
                                .Select(gr => new { gr, firstResult = gr.First() })
                                .Select(a => new RptRegisterDetail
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
                                    Period5Amount = a.gr.Sum(r => r.Period1Amount) + a.gr.Sum(r => r.Period2Amount) + a.gr.Sum(r => r.Period3Amount) + a.gr.Sum(r => r.Period4Amount),
                                    Period5Hours = a.gr.Sum(r => r.Period1Hours) + a.gr.Sum(r => r.Period2Hours) + a.gr.Sum(r => r.Period3Hours) + a.gr.Sum(r => r.Period4Hours)
                                });

            }

            if (groupedList != null)
            {
                // Skipped for Month, whose rows are already in returnList.
                returnList.AddRange(groupedList);
            }

            if (returnList.Any())
            {
                using (IEFFlatPresentationContext flatContext = CreateEFFlatDataContext())
                {
                    // The accrual lookup below is limited to this payroll year, whatever fromDate
                    // and toDate were.
                    int currentPayrollYear = GetCurrentPayrollYear(flatContext);

                    // Loads entitlement category Ids from the accruals joined to employee payroll
                    // details. ToList runs before GroupBy, so grouping happens in memory, and each
                    // EmployeeId key is unique, so ToDictionary cannot meet a duplicate.
                    var entitlements = flatContext
                        .GetTable<PFEmployeePayrollDetails>()
                        .Join
                        (
                            flatContext.GetTable<PFEmployeePayrollDetailsEntitlementAccrual>(),
                            epd => epd.RecordID,
                            accrual => accrual.EmployeePayrollDetailsId,
                            (epd, accrual) => new { epd, accrual }
                        )
                        .Where(h => h.accrual.PayrollYear == currentPayrollYear)
                        .Select(q => new
                        {
                            q.accrual.EntitlementPayrollCategoryId,
                            q.epd.EmployeeId
                        })
                        .ToList()
                        .GroupBy(q => q.EmployeeId)
                        .Select(q => new
                        {
                            Id = q.Key,
                            EntitlementIdList = q.Select(p => p.EntitlementPayrollCategoryId).ToList()
                        })
                        .ToDictionary(a => a.Id, b => b.EntitlementIdList);

                    var entitledEmployeeIdList = new List<int>();

                    foreach (var detail in returnList)
                    {
                        // Rows of category type 4 survive only if their employee has an accrual
                        // for that category; all other rows pass. If employee 7 accrues categories
                        // 3 and 5, a type-4 row for category 5 is kept and one for category 6 is
                        // dropped. An employee with no accruals loses every type-4 row.
                        if (detail.PayrollCategory.CategoryTypeId == 4)
                        {
                            // TryGetValue replaces the variable's contents with the employee's
                            // list, or null when the employee has no entry.
                            if (entitlements.TryGetValue(detail.Id, out entitledEmployeeIdList))
                            {
                                if (entitledEmployeeIdList.Contains(detail.PayrollCategory.Id))
                                {
                                    selectiveResult.Add(detail);
                                }
                            }
                        }
                        else
                        {
                            selectiveResult.Add(detail);
                        }
                    }
                }
            }


            if (selectiveResult.Any())
            {
                using (IEFFlatPresentationContext flatContext = CreateEFFlatDataContext())
                {
                    // All card-tag mappings are loaded once with their tag text, sorted by that
                    // text, and matched to rows in memory.
                    var cardtags = flatContext.GetTable<PFCardTagMapping>()
                                    .Join
                                    (
                                        flatContext.GetTable<PFTag>(),
                                        m => m.TagId,
                                        t => t.RecordID,
                                        (m, t) => new { CardId = m.CardId, TagDesc = t.Tag1 }
                                    )
                                    .OrderBy(t => t.TagDesc)
                                    .ToList();

                    // Concatenates, in sorted order and with no separator, the tag texts whose
                    // CardId equals the row's Id: tags "B" and "A" give "AB". DefaultIfEmpty
                    // supplies a single null when there are no tags, so Aggregate does not throw
                    // and Identifier becomes null. The cast throws InvalidCastException if
                    // Employee is not an RptCardSummary.
                    selectiveResult.ForEach(s =>
                    {
                        ((RptCardSummary)(object)s.Employee).Identifier = cardtags.Where(t => t.CardId == s.Id).Select(t => t.TagDesc).DefaultIfEmpty().Aggregate((a, b) => a + b);
                    });
                }
            }

            // Only rows that passed the entitlement filter are returned, so an empty or fully
            // filtered input gives an empty list.
            return selectiveResult;
        }
        #endregion
    }
}
