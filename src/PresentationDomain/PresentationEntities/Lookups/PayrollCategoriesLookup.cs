/*
 * Carries one payroll category row for pick lists as plain settable properties with no logic of
 * its own.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A payroll category as a pick list shows it.
    /// </summary>
    public class PayrollCategoriesLookup : IPayrollCategoriesLookup
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public PayrollCategoryType Type { get; set; }

        /// <summary>
        /// Nullable, so a category may carry no wage type; ContributionBasis is a nullable raw int
        /// in the same way.
        /// </summary>
        public WagePayrollCategoryType? WageType { get; set; }

        public int? ContributionBasis { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
