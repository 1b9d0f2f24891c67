/*
 * Describes one standard-pay line of an employee, pairing a payroll category with the pay
 * frequency and the dates and amount of the employee's last pay and next pay.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee's standard pay: frequency, last pay and the next one due.
    /// </summary>
    public interface IRptEmployeePayrollDetailsLine
    {
        int EmployeeCardId { get; }

        string EmployeeName { get; }

        int PayFrequency { get; }

        int? CategoryId { get; }

        string CategoryNumber { get; }

        int PayrollCategoryId { get; }

        int PayrollCategoryType { get; }

        string PayrollCategoryTypeDescription { get; }

        int? WageType { get; }

        string Identifier { get; }

        decimal? HoursPerPayFrequency { get; }

        /// <summary>
        /// This date and DateNextDue are the only setters, so they can be filled in on a line after
        /// it is built.
        /// </summary>
        DateTime? LastPayDate { get; set; }

        DateTime? DateNextDue { get; set; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        decimal? LastPayAmount { get; }

        IRptEmployeePayrollDetailsLine Clone();
    }
}
