/*
 * Holds one line of a pay run as it is checked before recording. It ties a payment template line's
 * category, hours, amount and job split to the employee's verification line and to any leave
 * dates.
 */
using System;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// One line of a pay run as it is verified before it is recorded.
    /// </summary>
    public interface IRptPayRunVerification
    {
        int ReportId { get; }

        int EmployeePaymentTemplateId { get; }

        string PayrollCategoryDescription { get; }

        decimal? Hours { get; }

        /// <summary>
        /// Amount uses the shared IAmount type, while JobAmount is a plain nullable decimal.
        /// </summary>
        IAmount Amount { get; }

        string JobNumber { get; }

        decimal? JobAmount { get; }

        int PayrollCategoryType { get; }

        int? CalculationBasis { get; }

        string PayrollCategoryTypeDescription { get; }

        IRptEmployeePayVerificationLine EmployeePayVerificationLine { get; }

        int? EntitlementPayrollCategoryId { get; }

        DateTime? LeaveStart { get; }

        DateTime? LeaveEnd { get; }

        string Note { get; }
    }
}
