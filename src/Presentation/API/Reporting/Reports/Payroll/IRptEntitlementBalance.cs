namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee's hours of one entitlement: the balance at the start of a period, the hours
    /// accrued and taken in it, and the balance at its end.
    /// </summary>
    public interface IRptEntitlementBalance
    {
        int EmployeeId { get; }

        string EmployeeName { get; }

        string CardIdentifier { get; }

        int EntitlementId { get; }

        string EntitlementDescription { get; }

        decimal OpeningBalance { get; }

        decimal Accrued { get; }

        decimal Taken { get; }

        decimal ClosingBalance { get; }
    }
}
