/*
 * Holds one deduction payroll category's id, description, calculation basis and STP category as
 * get-only values that only the constructor can set, so an entry cannot change once it is built.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A deduction payroll category as the category lists show it.
    /// </summary>
    public class DeductionPayrollCategorySummary : IDeductionPayrollCategorySummary
    {
        /// <summary>
        /// Copies each argument unchanged into its property with no checks, so a null description
        /// or any enum value is kept exactly as passed.
        /// </summary>
        public DeductionPayrollCategorySummary(int id, string description, DeductionCalculationBasis calculationBasis, STPCategory stpCategory)
        {
            Id = id;
            Description = description;
            CalculationBasis = calculationBasis;
            StpCategory = stpCategory;
        }

        public int Id { get; }

        public string Description { get; }

        public DeductionCalculationBasis CalculationBasis { get; }

        public STPCategory StpCategory { get; }
    }
}
