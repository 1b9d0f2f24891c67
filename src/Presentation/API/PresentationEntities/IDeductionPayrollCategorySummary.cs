using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A deduction payroll category: how it is calculated and its Single Touch Payroll category.
    /// </summary>
    public interface IDeductionPayrollCategorySummary
    {
        int Id { get; }

        string Description { get; }

        DeductionCalculationBasis CalculationBasis { get; }

        STPCategory StpCategory { get; }
    }
}
