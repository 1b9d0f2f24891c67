/*
 * Holds one employer expense payroll category's id, description and calculation basis as get-only
 * values fixed by its constructor.
 */
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An employer expense payroll category as the category lists show it.
    /// </summary>
    public class ExpensePayrollCategorySummary : IExpensePayrollCategorySummary
    {
        /// <summary>
        /// Stores each argument as passed, with no validation of the description or the basis.
        /// </summary>
        public ExpensePayrollCategorySummary(int id, string description, ExpenseCalculationBasis calculationBasis)
        {
            Id = id;
            Description = description;
            CalculationBasis = calculationBasis;
        }

        public int Id { get; }

        public string Description { get; }

        public ExpenseCalculationBasis CalculationBasis { get; }
    }
}
