using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// The hours of one entitlement that one pay accrued or took.
    /// </summary>
    public interface IRptEntitlementBalanceDetail
    {
        int EmployeePaymentEventId { get; }

        int EmployeeId { get; }

        string EmployeeName { get; }

        string CardIdentifier { get; }

        int EntitlementId { get; }

        string EntitlementDescription { get; }

        DateTime Date { get; }

        string ChequeNumber { get; }

        decimal Accrued { get; }

        decimal Taken { get; }
    }
}
