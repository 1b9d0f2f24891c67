using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A wages payroll category: gross wages or an allowance, and its Single Touch Payroll
    /// category.
    /// </summary>
    public interface IWagesPayrollCategorySummary
    {
        int Id { get; }

        string Description { get; }

        WagePayrollCategoryType WageType { get; }

        STPCategory StpCategory { get; }
    }
}
