/*
 * Holds one line of an employee payment template: a payroll category with optional hours and
 * amount, an optional entitlement category and optional leave start and end dates.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A line of an employee payment template.
    /// </summary>
    public interface IRptPayTemplateLines
    {
        int RecordId { get; }

        int Type { get; }

        int EmployeePaymentTemplateId { get; }

        int PayrollCategoryId { get; }

        decimal? Hours { get; }

        decimal? Amount { get; }

        int? EntitlementPayrollCategoryId { get; }

        DateTime? LeaveStart { get; }

        DateTime? LeaveEnd { get; }

        string Note { get; }
    }
}
