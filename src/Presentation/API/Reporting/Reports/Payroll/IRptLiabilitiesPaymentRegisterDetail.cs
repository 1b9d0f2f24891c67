using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// One payroll liability paid, with the pay it came from.
    /// </summary>
    public interface IRptLiabilitiesPaymentRegisterDetail
    {
        int PayLiabiliesEventId { get; }

        int PayLiabilitiesDetailsId { get; }

        int PayEmployeeEventId { get; }

        IRptPayrollCategory PayrollCategory { get; }

        string EventId { get; }

        DateTime? DatePaid { get; }

        DateTime? PayPeriodStart { get; }

        DateTime? PayPeriodEnd { get; }

        decimal? Amount { get; }

        string EmployeeName { get; }
    }
}
