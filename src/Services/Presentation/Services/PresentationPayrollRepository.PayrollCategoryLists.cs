/*
 * Reads payroll category lists for reports and employee screens, with each method opening its own
 * data context, composing a LINQ query and turning the results into summary or report objects. The
 * entitlement lookup combines two queries: the categories named on an employee's payroll detail
 * lines, filtered to those whose linked hourly wages category matches. The deduction and
 * superannuation lists take no input and return every category of their kinds. No state is shared
 * between the methods apart from the data context factories, so they can be called in any order.
 */
using System.Linq;
using System.Collections.Generic;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using EFFlat = VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Services.Presentation.Helper;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Get a list of entitlements associated with the payroll details of the employee
        /// </summary>
        /// <param name="employeeId">The Id of the employee</param>
        /// <param name="linkedHourlyPayrollCategoryId">LinkedHourlyPayrollCategoryId (linked hourly payroll category)</param>
        /// <returns>The collection of entitlement payroll categories</returns>
        public IEnumerable<IEntitlementsPayrollCategorySummary> GetEntitlementsWithLinkedPayrollCategory(
            int employeeId,
            int linkedHourlyPayrollCategoryId)
        {
            // The flat context is disposed when the block ends, so the results must be fully read
            // inside it.
            using (var dataContext = this.CreateEFFlatDataContext())
            {
                // The query is not run here. It is embedded in the filter of the next query, so
                // both queries use the same context. Only standard and user-defined entitlement
                // lines count, and one category ID may appear more than once if several lines name
                // it.
                var entitlementIds = (from payrollDetails in dataContext.GetTable<EFFlat.PFEmployeePayrollDetails>()
                                      join payrollDetailsLine in dataContext.GetTable<EFFlat.PFEmployeePayrollDetailsLine>()
                                          on payrollDetails.RecordID equals payrollDetailsLine.EmployeePayrollDetailsId
                                      where payrollDetails.EmployeeId == employeeId &&
                                            (payrollDetailsLine.Type == PEmployeePayrollDetailsEntitlementLine.PEmployeePayrollDetailsEntitlementLine_TypeId ||
                                             payrollDetailsLine.Type == PEmployeePayrollDetailsUserDefinedEntitlementLine.PEmployeePayrollDetailsUserDefinedEntitlementLine_TypeId)
                                      select payrollDetailsLine.PayrollCategoryId);

                // A category is kept only if it is an entitlement, has a map row whose linked
                // hourly wages category matches the argument, and appears among the employee's
                // line IDs. A category with two matching map rows appears twice. The three numeric
                // arguments to the summary are always 0 here, and the stored calculation basis is
                // cast straight to the enum.
                var entitlements = from epc in dataContext.GetTable<EFFlat.PFPayrollCategory>()
                                   join pcm in dataContext.GetTable<EFFlat.PFLinkedPayrollCategoryMap>()
                                       on epc.RecordID equals pcm.ParentPayrollCategoryId
                                   where epc.Type == PEntitlementPayrollCategory.PEntitlementPayrollCategory_TypeId
                                         && pcm.LinkedHourlyWagesPayrollCategoryId == linkedHourlyPayrollCategoryId
                                         && entitlementIds.Any(q => q == epc.RecordID)
                                   select new EntitlementPayrollCategorySummary(epc.RecordID, epc.Description, (Huxley.Presentation.API.PresentationEntities.EntitlementPayrollCategoryType)epc.CalculationBasis, 0, 0, 0, epc.EndYearCarryOverEntitlement);

                // ToList runs the query while the context is still open. Returning the bare query
                // would leave it to be enumerated after disposal. If nothing matches, the result
                // is an empty list.
                return entitlements.ToList();
            }
        }

        /// <summary>
        /// Get a list of deduction categories for RF 
        /// </summary>
        /// <returns>The collection of deduction categories</returns>
        internal IEnumerable<IRptDeductionPayrollCategory> GetRFDeductionPayrollCategoryList()
        {
            // This method uses the non-flat EF context, whose category base table is narrowed with
            // OfType to deduction rows, rather than filtering the flat table by type ID.
            using (var dataContext = this.CreateEFDataContext())
            {
                // Each stored basis, period and limit code is cast to its enum without checking. A
                // code with no matching enum member still casts in C# and is passed through as
                // that raw number.
                var deductionCategories = from deductionCategory in dataContext.GetTable<PPayrollCategoryBase>().OfType<PDeductionPayrollCategory>()
                                          select new RptDeductionPayrollCategory(
                                              deductionCategory.RecordID,
                                              deductionCategory.Description,
                                              (VALNEVIK.Huxley.API.Enums.Payroll.DeductionCalculationBasis)deductionCategory.CalculationBasis,
                                              deductionCategory.CalculationBasisPercentage,
                                              deductionCategory.CalculationBasisAmount,
                                              (VALNEVIK.Huxley.API.Enums.Payroll.DeductionCalculationBasisPeriod)deductionCategory.CalculationBasisPeriod,
                                              (VALNEVIK.Huxley.API.Enums.Payroll.PayrollCategoryLimit)deductionCategory.LimitType,
                                              deductionCategory.LimitPercentage,
                                              deductionCategory.LimitAmount,
                                              (VALNEVIK.Huxley.API.Enums.Payroll.PayrollLimitBasisPeriod)deductionCategory.LimitBasisPeriod);

                // The query is materialised before the context is disposed. With no deduction
                // categories, the result is an empty list.
                return deductionCategories.ToList();
            }
        }

        /// <summary>
        /// Gets a list of Superannuation payroll categories available to report for RF
        /// </summary>
        /// <returns>A list of Superannuation payroll categories</returns>
        public IEnumerable<IRptSuperannuationCategory> GetRFSuperannuationPayrollCategoryList()
        {
            // Superannuation categories are read from the flat table by type ID. Before-tax
            // deductions, after-tax deductions and expenses are the only three types accepted.
            using (var dataContext = this.CreateEFFlatDataContext())
            {
                // Distinct is applied to the selected rows before the projection. Each result's
                // type name and contribution type come from the stored type and contribution basis
                // through the helpers.
                var superannuationCategory = (from c in dataContext.GetTable<EFFlat.PFPayrollCategory>()
                                              where c.Type == PSuperannuationDeductionBeforeTaxPayrollCategory.PSuperannuationDeductionBeforeTaxPayrollCategory_TypeId ||
                                                    c.Type == PSuperannuationDeductionAfterTaxPayrollCategory.PSuperannuationDeductionAfterTaxPayrollCategory_TypeId ||
                                                    c.Type == PSuperannuationExpensePayrollCategory.PSuperannuationExpensePayrollCategory_TypeId
                                              select c).Distinct()
                                             .Select(c => new RptSuperannuationCategory(c.RecordID, c.Type, GetPayrollTypeName(c.Type), PayrollCategoryHelper.GetSuperannuationContributionType(c.ContributionBasis, c.Type)));

                // The list is built inside the using block, so the helpers run while the context
                // is still open.
                return superannuationCategory.ToList();
            }
        }
    }
}
