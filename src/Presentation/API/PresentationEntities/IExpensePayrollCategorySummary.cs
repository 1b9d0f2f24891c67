using VALNEVIK.Huxley.API.Enums.Payroll;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An employer expense payroll category and how it is calculated.
    /// </summary>
    public interface IExpensePayrollCategorySummary
    {
        int Id { get; }

        string Description { get; }

        ExpenseCalculationBasis CalculationBasis { get; }
    }
}
