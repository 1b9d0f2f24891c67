using System;
using System.Collections.Generic;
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

        /// <summary>The employee's next pay date: the one due, else the pay after the last pay.</summary>
        DateTime PaymentDate { get; }

        /// <summary>What this line adds to the employee's net pay.</summary>
        IEnumerable<IRptStandardPayLineItem> LineItems { get; }
    }
}
