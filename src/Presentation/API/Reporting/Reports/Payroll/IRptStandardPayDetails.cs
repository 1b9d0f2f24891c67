using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A line of an employee's standard pay.
    /// </summary>
    public interface IRptStandardPayDetails
    {
        int EmployeePayrollDetailsId { get; }

        string PayrollCategoryDescription { get; }

        IAmount Amount { get; }

        string JobNumber { get; }

        string CategoryNumber { get; }

        string PayrollCategoryType { get; }

        int EmpPayDtlsLineId { get; }

        IRptPayrollCategory PayrollCategory { get; }

        decimal? Hours { get; }

        IRptEmployeePayrollDetailsLine PayrollEmployeeDetails { get; }
    }
}
