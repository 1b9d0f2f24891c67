/*
 * Describes a deduction payroll category. It gives how the deduction is worked out, as a basis
 * enum with a percentage, an amount and a period. It also gives how the deduction is capped, as a
 * limit type with its own percentage, amount and period.
 */
using VALNEVIK.Huxley.API.Enums.Payroll;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A deduction payroll category with its calculation basis and limit.
    /// </summary>
    public interface IRptDeductionPayrollCategory
    {
        int Id { get; }

        string Description { get; }

        DeductionCalculationBasis CalculationBasis { get; }

        decimal CalculationBasisPercentage { get; }

        decimal CalculationBasisAmount { get; }

        DeductionCalculationBasisPeriod CalculationBasisPeriod { get; }

        PayrollCategoryLimit LimitType { get; }

        decimal LimitPercentage { get; }

        decimal LimitAmount { get; }

        PayrollLimitBasisPeriod LimitBasisPeriod { get; }
    }
}
