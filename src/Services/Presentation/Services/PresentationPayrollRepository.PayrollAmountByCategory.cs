/*
 * Builds a payroll report that totals employee payment lines per payroll category over a date
 * range, split by how each category is mapped for state payroll tax. The single query method loads
 * category mappings and payment lines through a flat data context and materialises them into
 * lists. It then groups and sums those lists in memory into state, other and unassigned rows. All
 * lists are loaded while the context is open, so the lazy result only reads data already in
 * memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Flat.Entities;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EnhancedEnums.StatePayroll;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// This class encapsulate database operation for Payroll related 
    /// </summary>
    public partial class PresentationPayrollRepository
    {
        #region Reporting
        /// <summary>
        /// Both dates are read as whole days: payments from the start of fromDate up to but not
        /// including the start of the day after toDate are included.
        /// </summary>
        public IEnumerable<IRptPayrollAmountByCategory> GetRFPayrollAmountByCategory(DateTime fromDate, DateTime toDate)
        {
            using (var entities = CreateEFFlatDataContext())
            {
                // Category ids treated as state wages are those mapped as Gross, Allowance or
                // DeductionsNotSubtractedFromTotalWages.
                var stateWagesPayCatIds = entities.GetTable<PFStatePayrollTaxPayrollCategory>()
                    .Select(sptc => new { CategoryID = sptc.PayrollCategoryId, CategoryTpe = (StatePayrollTaxPayrollCategoryType)sptc.PayrollCategoryType })
                    .Where(c => c.CategoryTpe == StatePayrollTaxPayrollCategoryType.Gross
                             || c.CategoryTpe == StatePayrollTaxPayrollCategoryType.Allowance
                             || c.CategoryTpe == StatePayrollTaxPayrollCategoryType.DeductionsNotSubtractedFromTotalWages)
                    .Select(c => c.CategoryID).ToList();

                // DeductionsNotSubtractedFromTotalWages is in both id lists, so a category of that
                // kind can appear as both a State row and an Other row.
                var stateSuperPayCatIds = entities.GetTable<PFStatePayrollTaxPayrollCategory>()
                    .Select(sptc => new { CategoryID = sptc.PayrollCategoryId, CategoryTpe = (StatePayrollTaxPayrollCategoryType)sptc.PayrollCategoryType })
                    .Where(c => c.CategoryTpe == StatePayrollTaxPayrollCategoryType.DeductionsNotSubtractedFromTotalWages
                             || c.CategoryTpe == StatePayrollTaxPayrollCategoryType.AmountSubjectToSpecialRate)
                    .Select(c => c.CategoryID).ToList();

                // Union removes duplicate ids, so a category in both lists is excluded from the
                // unassigned rows only once.
                var assignedPayCatIds = stateWagesPayCatIds.Union(stateSuperPayCatIds);

                // For example, fromDate 3rd and toDate 5th cover the 3rd at midnight through the
                // end of the 5th, because the upper bound is the start of the 6th.
                var employeePaymentEvents =
                    entities.GetTable<PFBusinessEvent>()
                            .Where(
                                epe => epe.DateOccurred >= fromDate.StartOfDay() && epe.DateOccurred < toDate.StartOfNextDay() &&
                                       epe.Type == EMPLOYEE_PAYMENT_EVENT);

                // Only Deduction, Allowance and Wages lines are kept here; the query runs only
                // when joined and listed below.
                var allLines =
                    entities.GetTable<PFEmployeePaymentEventLine>()
                            .Where(
                                epel => epel.PayrollCategory.Type == (int)PayrollCategoryType.Deduction ||
                                        epel.PayrollCategory.Type == (int)PayrollCategoryType.Allowance ||
                                        epel.PayrollCategory.Type == (int)PayrollCategoryType.Wages);

                // Wages and Allowance amounts are negated while Deductions keep their sign, so a
                // 1000 wages line becomes -1000 in this set.
                var allWagesLines =
                    employeePaymentEvents.Join(allLines, epe => epe.RecordID, epel => epel.EmployeePaymentEventId,
                                               (epe, epel) => new RptPayrollAmountByCategory()
                                               {
                                                   Id = epel.RecordID,
                                                   Amount = epel.PayrollCategory.Type == (int)PayrollCategoryType.Wages ||
                                                    epel.PayrollCategory.Type == (int)PayrollCategoryType.Allowance ? -epel.Amount : epel.Amount,
                                                   PayrollCategory = new RptPayrollCategory(epel.PayrollCategory, 
                                                    epel.PayrollCategory.CalculationBasis)
                                               }).ToList();

                // Rows are grouped by category id and summed; each group keeps the Id and category
                // of its first line. For example, lines of -1000 and -500 in one category give a
                // single State row of -1500.
                var wagesLines =
                    allWagesLines
                        .Where(l => stateWagesPayCatIds.Contains(l.PayrollCategory.Id))
                        .Select(awl => awl)
                        .GroupBy(l => l.PayrollCategory.Id)
                        .ToList()
                        .Select(wl => new { row = wl.First(), sum = wl.Sum(r => r.Amount) })
                        .Select(a => new RptPayrollAmountByCategory
                        {
                            Id = a.row.Id,
                            Amount = a.sum,
                            PayrollCategory = a.row.PayrollCategory,
                            ReportCategoryType = PayrollAmountByCategoryReportCategoryType.State
                        });

                // The same event filter is applied again, but with another set of category types
                // and another sign rule: FringeBenefitDeduction is negated and the other types
                // keep their sign. A Wages line therefore appears here as a positive amount and in
                // allWagesLines as a negative one.
                var fcLines =
                    entities.GetTable<PFBusinessEvent>()
                            .Where(
                                epe => epe.DateOccurred >= fromDate.StartOfDay() && epe.DateOccurred < toDate.StartOfNextDay() &&
                                       epe.Type == EMPLOYEE_PAYMENT_EVENT)
                            .Join(entities.GetTable<PFEmployeePaymentEventLine>()
                                          .Where(
                                              epel => epel.PayrollCategory.Type == (int)PayrollCategoryType.Wages ||
                                                      epel.PayrollCategory.Type == (int)PayrollCategoryType.FringeBenefitDeduction ||
                                                      epel.PayrollCategory.Type == (int)PayrollCategoryType.Taxable ||
                                                      epel.PayrollCategory.Type == (int)PayrollCategoryType.BankPayment),
                                  epe => epe.RecordID, epel => epel.EmployeePaymentEventId,
                                  (epe, epel) => new RptPayrollAmountByCategory
                                  {
                                      Id = epel.RecordID,
                                      Amount = (epel.PayrollCategory.Type == (int)PayrollCategoryType.FringeBenefitDeduction) ? -epel.Amount : epel.Amount,
                                      PayrollCategory = new RptPayrollCategory(epel.PayrollCategory,
                                        epel.PayrollCategory.CalculationBasis)
                                  })
                            .ToList();

                // These rows come from the second line set and are tagged Other, so their Wages
                // amounts add up with a positive sign.
                var superLines =
                    fcLines
                        .Where(l => stateSuperPayCatIds.Contains(l.PayrollCategory.Id))
                        .Select(asl => asl)
                        .GroupBy(l => l.PayrollCategory.Id)
                        .ToList()
                        .Select(sl => new { row = sl.First(), sum = sl.Sum(r => r.Amount) })
                        .Select(a => new RptPayrollAmountByCategory
                        {
                            Id = a.row.Id,
                            Amount = a.sum,
                            PayrollCategory = a.row.PayrollCategory,
                            ReportCategoryType = PayrollAmountByCategoryReportCategoryType.Other
                        });

                // Lines whose record id is already in allWagesLines are dropped. A Wages line is
                // in both sets, so dropping it here means it is counted only once in the
                // unassigned totals, with its negated sign.
                var otherLines =
                    fcLines
                        .Where(x => !allWagesLines.Select(y => y.Id).ToList().Contains(x.Id));

                // Lines from either set whose category is in neither id list are grouped per
                // category and tagged Unassigned.
                var unassignedLines =
                    allWagesLines
                    .Concat(otherLines)
                        .Where(l => !assignedPayCatIds.Contains(l.PayrollCategory.Id))
                        .Select(aul => aul)
                        .GroupBy(l => l.PayrollCategory.Id)
                        .ToList()
                        .Select(ul => new { row = ul.First(), sum = ul.Sum(r => r.Amount) })
                        .Select(a => new RptPayrollAmountByCategory
                        {
                            Id = a.row.Id,
                            Amount = a.sum,
                            PayrollCategory = a.row.PayrollCategory,
                            ReportCategoryType = PayrollAmountByCategoryReportCategoryType.Unassigned
                        });

                // Rows are sorted by the declared order of the report category enum, then by
                // category type id within each group.
                return wagesLines.Concat(superLines).Concat(unassignedLines)
                    .OrderBy(l => l.ReportCategoryType).ThenBy(l => l.PayrollCategory.CategoryTypeId);
            }
        }
        #endregion
    }
}
