using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// The hours and amount of one payroll category over a period.
    /// </summary>
    public interface IRptPayrollSummary
    {
        int Id { get; }

        string PayrollDescription { get; }

        decimal Hours { get; }

        IAmount Amount { get; }

        IRptPayrollCategoryType CategoryTypeDetails { get; }
    }
}
