/*
 * Read-only shape of one pay slip line: a payroll category with its hours, rate, amount and
 * year-to-date total, and separate wages and deduction amounts that may be null.
 */
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll
{
    /// <summary>
    /// A line of a pay slip.
    /// </summary>
    public interface IFrmPaySlipLines
    {
        int id { get; }

        int PayrollCategoryId { get; }

        string PayrollCategoryDescription { get; }

        decimal? Hours { get; }

        decimal? CalculatedRate { get; }

        IAmount Amount { get; }

        decimal YTD { get; }

        string PayrollCategoryTypeDescription { get; }

        int CategoryType { get; }

        decimal? WagesAmount { get; }

        decimal? DeductionAmount { get; }
    }
}
