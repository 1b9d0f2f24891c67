using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee's hours of one entitlement: the balance at the start of a period, the hours
    /// accrued and taken in it, and the balance at its end.
    /// </summary>
    [Serializable]
    public class RptEntitlementBalance : IRptEntitlementBalance
    {
        public int EmployeeId { get; set; }

        public string EmployeeName { get; set; }

        public string CardIdentifier { get; set; }

        public int EntitlementId { get; set; }

        public string EntitlementDescription { get; set; }

        public decimal OpeningBalance { get; set; }

        public decimal Accrued { get; set; }

        public decimal Taken { get; set; }

        public decimal ClosingBalance { get; set; }
    }
}
