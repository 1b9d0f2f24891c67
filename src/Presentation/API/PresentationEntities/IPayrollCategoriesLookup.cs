using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums.Payroll;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A payroll category as a pick list shows it.
    /// </summary>
    public interface IPayrollCategoriesLookup : ILookupKey
    {
        string Description { get; }

        PayrollCategoryType Type { get; }

        /// <summary>Set for wages categories only.</summary>
        WagePayrollCategoryType? WageType { get; }

        /// <summary>Set for superannuation categories only.</summary>
        int? ContributionBasis { get; }

        byte[] ChangeCtr { get; }
    }
}
