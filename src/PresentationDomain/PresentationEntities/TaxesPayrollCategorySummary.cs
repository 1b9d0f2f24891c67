/*
 * Carries a tax payroll category's id, description and STP category, set only through the
 * constructor, so an instance never changes after creation.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A tax payroll category as the category lists show it.
    /// </summary>
    public class TaxesPayrollCategorySummary : ITaxesPayrollCategorySummary
    {
        /// <summary>
        /// Takes the values as given, without checks.
        /// </summary>
        public TaxesPayrollCategorySummary(int id, string description, STPCategory stpCategory)
        {
            Id = id;
            Description = description;
            StpCategory = stpCategory;
        }

        public int Id { get; }

        public string Description { get; }

        public STPCategory StpCategory { get; }
    }
}
