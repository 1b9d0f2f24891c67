using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A payroll liability of one pay, and whether it has been paid.
    /// </summary>
    public interface IRptPayrollLiabilityByCategory
    {
        int Id { get; }

        int ParentId { get; }

        int CardId { get; }

        string EmpName { get; }

        IRptPayrollCategory PayrollCategory { get; }

        DateTime? PayPeriodStart { get; }

        DateTime? PayPeriodEnd { get; }

        decimal? Amount { get; }

        bool? IsPaid { get; }

        DateTime? PayrollPaymentDate { get; }
    }
}
