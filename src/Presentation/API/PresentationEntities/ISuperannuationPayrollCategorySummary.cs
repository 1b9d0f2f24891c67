using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A superannuation payroll category: what it is based on, how it is calculated and its Single
    /// Touch Payroll category.
    /// </summary>
    public interface ISuperannuationPayrollCategorySummary
    {
        int Id { get; }

        string Description { get; }

        SuperannuationContributionBasis ContributionBasis { get; }

        SuperannuationCalculationBasis CalculationBasis { get; }

        STPCategory StpCategory { get; }
    }
}
