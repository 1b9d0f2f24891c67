/*
 * Carries a superannuation payroll category's id, description, contribution basis, calculation
 * basis and STP category, fixed by the constructor because every property is get-only.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A superannuation payroll category as the category lists show it.
    /// </summary>
    public class SuperannuationPayrollCategorySummary : ISuperannuationPayrollCategorySummary
    {
        /// <summary>
        /// Copies the arguments straight into the properties without validation, so enum values
        /// outside their defined members are kept as given.
        /// </summary>
        public SuperannuationPayrollCategorySummary(int id, string description, SuperannuationContributionBasis contributionBasis, SuperannuationCalculationBasis calculationBasis, STPCategory stpCategory)
        {
            Id = id;
            Description = description;
            ContributionBasis = contributionBasis;
            CalculationBasis = calculationBasis;
            StpCategory = stpCategory;
        }

        public int Id { get; }

        public string Description { get; }

        /// <summary>
        /// The contribution basis and the calculation basis are separate enums, each stored
        /// independently.
        /// </summary>
        public SuperannuationContributionBasis ContributionBasis { get; }

        public SuperannuationCalculationBasis CalculationBasis { get; }

        public STPCategory StpCategory { get; }
    }
}
