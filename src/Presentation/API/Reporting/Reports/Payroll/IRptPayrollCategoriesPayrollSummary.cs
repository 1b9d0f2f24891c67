/*
 * Holds the total amount of one payroll category, with the category's type given both as the
 * PayrollCategoryType enum and as text.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// The total of one payroll category.
    /// </summary>
    public interface IRptPayrollCategoriesPayrollSummary
    {
        int PayrollCategoryId { get; }

        PayrollCategoryType PayrollCategoryType { get; }

        string PayrollCategoryTypeDescription { get; }

        string PayrollCategoryDescription { get; }

        decimal Amount { get; }
    }
}
