/*
 * Holds one entitlement payroll category with its carry-over, accrued and taken amounts, all fixed
 * by the constructor and exposed through get-only properties.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An entitlement payroll category as the category lists show it.
    /// </summary>
    public class EntitlementPayrollCategorySummary : IEntitlementsPayrollCategorySummary
    {
        /// <summary>
        /// The calculationBasis parameter is an EntitlementPayrollCategoryType rather than a
        /// calculation-basis enum, and every argument is stored without checks.
        /// </summary>
        public EntitlementPayrollCategorySummary(int id, string description, EntitlementPayrollCategoryType calculationBasis, decimal carryOver, decimal accrued, decimal taken, bool? endYearCarryOverEntitlement)
        {
            Id = id;
            Description = description;
            CalculationBasis = calculationBasis;
            CarryOver = carryOver;
            Accrued = accrued;
            Taken = taken;
            EndYearCarryOverEntitlement = endYearCarryOverEntitlement;
        }

        public int Id { get; }

        public string Description { get; }

        public EntitlementPayrollCategoryType CalculationBasis { get; }

        /// <summary>
        /// No balance is computed here, so any total built from CarryOver, Accrued and Taken is
        /// left to the code that uses this class.
        /// </summary>
        public decimal CarryOver { get; }

        public decimal Accrued { get; }

        public decimal Taken { get; }

        /// <summary>
        /// Nullable, so an unset flag stays distinct from false.
        /// </summary>
        public bool? EndYearCarryOverEntitlement { get; }
    }
}
