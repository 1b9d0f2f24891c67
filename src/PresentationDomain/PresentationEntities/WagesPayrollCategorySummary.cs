/*
 * Carries a wages payroll category's id, description, wage type and STP category; the constructor
 * sets them all, and the get-only properties keep them fixed afterward.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A wages payroll category as the category lists show it.
    /// </summary>
    public class WagesPayrollCategorySummary : IWagesPayrollCategorySummary
    {
        /// <summary>
        /// Assigns each argument to its matching property unchanged, performing no validation on
        /// the strings or enums.
        /// </summary>
        public WagesPayrollCategorySummary(int id, string description, WagePayrollCategoryType wageType, STPCategory stpCategory)
        {
            Id = id;
            Description = description;
            WageType = wageType;
            StpCategory = stpCategory;
        }

        public int Id { get; }

        public string Description { get; }

        public WagePayrollCategoryType WageType { get; }

        public STPCategory StpCategory { get; }
    }
}
