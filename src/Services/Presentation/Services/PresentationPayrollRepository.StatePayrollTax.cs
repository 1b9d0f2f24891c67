/*
 * Builds a one-row state payroll tax report for a date range. It reads the state from the payroll
 * settings and collects the payroll category ids linked to that state's tax records. Amounts are
 * then summed from five kinds of employee payment event lines and from monthly register
 * adjustments for those categories. The sums are combined into a wages total and a superannuation
 * total, which are passed with the state's tax settings into an RptStatePayrollTax. All queries
 * run on one data context that is disposed when the method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Returns an empty sequence when there are no payroll settings or no state tax record on
        /// them. Otherwise it returns at most one row, because of the Take(1) below.
        /// </summary>
        public IEnumerable<IRptStatePayrollTax> GetRFStatePayrollTax(DateTime fromDate, DateTime toDate)
        {
            // Results must be materialized before this block ends, which is why the final query is
            // turned into a list inside it.
            using (var context = CreateEFDataContext())
            {
                // Only the first settings row is read, and Include loads its StatePayrollTax
                // navigation in the same query.
                var payrollSettings = context.GetTable<PPayrollSettings>().Include(q => q.StatePayrollTax).FirstOrDefault();
                if (payrollSettings == null || payrollSettings.StatePayrollTax == null)
                {
                    return Enumerable.Empty<IRptStatePayrollTax>();
                }

                int payrollState = payrollSettings.StatePayrollTax.State;

                // Materialized as a list so the Contains calls below can use it as an in-memory id
                // set. If the state has no linked categories, every sum and register total stays
                // zero.
                var taxCategoryCache = (from tax in context.GetTable<PStatePayrollTax>()
                               join pc in context.GetTable<PStatePayrollTaxPayrollCategory>() on tax.RecordId equals pc.StatePayrollTaxId
                               where tax.State == payrollState
                               select pc.PayrollCategoryId).ToList();

                // Sums ordinary payment lines in tax-linked categories. The window runs from the
                // start of fromDate up to, but not including, the start of the day after toDate.
                // For example, 1 July to 31 July takes in events up to 31 July 23:59:59. The
                // decimal? cast makes an empty match sum to null instead of failing, and
                // GetValueOrDefault turns that into 0.
                var wEARevenueDebits = context.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>()
                                    .Join(context.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventLine>(),
                                          epe => epe.RecordID,
                                          epel => epel.EmployeePaymentEventId,
                                          (epe, epel) => new
                                          {
                                              epe.DateOccurred,
                                              epel.Amount,
                                              epel.PayrollCategoryId,
                                              Type = epel.PayrollCategory.Type
                                          })
                                     .Where(r => r.DateOccurred >= fromDate.StartOfDay()
                                                 && r.DateOccurred < toDate.StartOfNextDay()
                                                 && taxCategoryCache.Contains(r.PayrollCategoryId))
                                     .Sum(r => (decimal?)r.Amount)
                                     .GetValueOrDefault();

                // Hourly wage lines use the same join, window and category filter, and they are
                // added to wages alongside the ordinary lines.
                var wEAHourlyWagesDebits = context.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>()
                                    .Join(context.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventHourlyWagesLine>(),
                                          epe => epe.RecordID,
                                          epel => epel.EmployeePaymentEventId,
                                          (epe, epel) => new
                                          {
                                              epe.DateOccurred,
                                              epel.Amount,
                                              epel.PayrollCategoryId,
                                              Type = epel.PayrollCategory.Type
                                          })
                                     .Where(r => r.DateOccurred >= fromDate.StartOfDay()
                                                 && r.DateOccurred < toDate.StartOfNextDay()
                                                 && taxCategoryCache.Contains(r.PayrollCategoryId))
                                     .Sum(r => (decimal?)r.Amount)
                                     .GetValueOrDefault();

                // Deduction lines use the same filter and are subtracted from the wages total
                // below.
                var wEADeductionCredits = context.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>()
                                    .Join(context.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventDeductionLine>(),
                                          epe => epe.RecordID,
                                          epel => epel.EmployeePaymentEventId,
                                          (epe, epel) => new
                                          {
                                              epe.DateOccurred,
                                              epel.Amount,
                                              epel.PayrollCategoryId,
                                              Type = epel.PayrollCategory.Type
                                          })
                                     .Where(r => r.DateOccurred >= fromDate.StartOfDay()
                                                 && r.DateOccurred < toDate.StartOfNextDay()
                                                 && taxCategoryCache.Contains(r.PayrollCategoryId))
                                     .Sum(r => (decimal?)r.Amount)
                                     .GetValueOrDefault();

                // Superannuation expense lines contribute only to the superannuation total.
                var sCDebits = context.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>()
                                    .Join(context.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventSuperannuationExpenseLine>(),
                                          epe => epe.RecordID,
                                          epel => epel.EmployeePaymentEventId,
                                          (epe, epel) => new
                                          {
                                              epe.DateOccurred,
                                              epel.Amount,
                                              epel.PayrollCategoryId,
                                              Type = epel.PayrollCategory.Type
                                          })
                                     .Where(r => r.DateOccurred >= fromDate.StartOfDay()
                                                 && r.DateOccurred < toDate.StartOfNextDay()
                                                 && taxCategoryCache.Contains(r.PayrollCategoryId))
                                     .Sum(r => (decimal?)r.Amount)
                                     .GetValueOrDefault();

                // Before-tax superannuation deduction lines are moved out of wages and into
                // superannuation by payrollAdjustmentAmount below.
                var sCDeductions = context.GetTable<PBusinessEvent>().OfType<PEmployeePaymentEvent>()
                                    .Join(context.GetTable<PEmployeePaymentEventLineBase>().OfType<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>(),
                                          epe => epe.RecordID,
                                          epel => epel.EmployeePaymentEventId,
                                          (epe, epel) => new
                                          {
                                              epe.DateOccurred,
                                              epel.Amount,
                                              epel.PayrollCategoryId,
                                              Type = epel.PayrollCategory.Type
                                          })
                                     .Where(r => r.DateOccurred >= fromDate.StartOfDay()
                                                 && r.DateOccurred < toDate.StartOfNextDay()
                                                 && taxCategoryCache.Contains(r.PayrollCategoryId))
                                     .Sum(r => (decimal?)r.Amount)
                                     .GetValueOrDefault();

                // The payroll year comes from fromDate alone, so register rows are filtered to
                // that single year.
                var payrollYear = DateUtility.GetPayrollYear(fromDate);

                // Register month numbers bound an inclusive month range, so both the from month
                // and the to month are included.
                var fromRegisterMonth = PayrollUtility.GetPayrollCategoryRegisterNumber(fromDate);

                var toRegisterMonth = PayrollUtility.GetPayrollCategoryRegisterNumber(toDate);

                decimal registersCreditCollection = 0;

                decimal registersDebitCollection = 0;

                decimal registersSuperannuationExpenseCollection = 0;

                decimal registersSuperannuationDeductionCollection = 0;

                // This query and the next are deferred and only run when the Any and Sum calls
                // below evaluate them.
                var registers = context.GetTable<PEmployeePayrollCategoryRegisters>().Where(regs => regs.Year == payrollYear && taxCategoryCache.Contains(regs.PayrollCategoryId));

                var register = context.GetTable<PEmployeePayrollCategoryRegister>().Where(reg => reg.Month >= fromRegisterMonth && reg.Month <= toRegisterMonth);

                // Each joined row is one monthly adjustment for a category, tagged with that
                // category's type.
                var aggregate = registers.Join(register, regs => regs.RecordID, reg => reg.EmployeePayrollCategoryRegistersId, (regs, reg) => new { regs.PayrollCategoryId, regs.PayrollCategoryType, reg.Adjustment });
                // Fringe benefit categories are counted with credits, so their adjustments raise
                // wages.
                var credits = aggregate.Where(r => r.PayrollCategoryType == (byte)PayrollCategoryType.Credit || r.PayrollCategoryType == (byte)PayrollCategoryType.FringeBenefit);
                var debits = aggregate.Where(r => r.PayrollCategoryType == (byte)PayrollCategoryType.Debit);
                var superExpenses = aggregate.Where(r => r.PayrollCategoryType == (byte)PayrollCategoryType.EmployerSuperannuationExpense);
                var superDeductions = aggregate.Where(r => r.PayrollCategoryType == (byte)PayrollCategoryType.EmployeeSuperannuationDeduction);

                // The Any checks keep each register total at zero when no rows match, rather than
                // calling Sum on an empty set.
                if (credits.Any())
                {
                    registersCreditCollection = credits.Sum(r => r.Adjustment);
                }
                if (debits.Any())
                {
                    registersDebitCollection = debits.Sum(r => r.Adjustment);
                }
                if (superExpenses.Any())
                {
                    registersSuperannuationExpenseCollection = superExpenses.Sum(r => r.Adjustment);
                }
                if (superDeductions.Any())
                {
                    registersSuperannuationDeductionCollection = superDeductions.Sum(r => r.Adjustment);
                }

                // Before-tax superannuation deductions from events and from registers together.
                var payrollAdjustmentAmount = sCDeductions + registersSuperannuationDeductionCollection;

                // Worked example: 10,000 ordinary + 500 register credits + 2,000 hourly − 300
                // deductions − 200 register debits − 1,000 adjustment = 11,000.
                var totalWagesAmount = wEARevenueDebits + registersCreditCollection + wEAHourlyWagesDebits - wEADeductionCredits - registersDebitCollection - payrollAdjustmentAmount;
                // Continuing the example: 1,100 expense lines + 100 register expense + 1,000
                // adjustment = 2,200. The adjustment therefore shifts an amount from wages to
                // superannuation without changing the combined total.
                var superAmount = sCDebits + registersSuperannuationExpenseCollection + payrollAdjustmentAmount;

                // Joining with the category links yields one row per linked category, and Take(1)
                // keeps a single row. With no OrderBy, the query does not fix which row is kept
                // when there are several. The computed totals and the date range go into every
                // projected row as constants. If the state's tax record has no linked categories,
                // the join is empty and so is the result.
                var taxRates = context.GetTable<PStatePayrollTax>()
                    .Join(context.GetTable<PStatePayrollTaxPayrollCategory>(), tax => tax.RecordId, pc => pc.StatePayrollTaxId, (tax, pc) => new { tax, pc })
                    .Where(s => s.tax.State == payrollState)
                    .Select(s => new RptStatePayrollTax(s.tax.RecordId, s.tax.State, s.tax.RegistrationNumber,
                        s.tax.GroupNumber, totalWagesAmount, superAmount,
                        s.tax.TaxableWagesExceedAmount, s.tax.TaxableWagesExceptionAmount, s.tax.DeductionReducedByAmount,
                        s.tax.DeductionReducedForEveryAmount, s.tax.PayrollTaxRatePercentage, s.tax.FringeBenefits,
                        s.tax.ContractorsPayments, s.tax.OtherFees, fromDate, toDate)).Take(1);

                // Runs the query while the context is still open.
                return taxRates.ToList();
            }
        }
    }
}
