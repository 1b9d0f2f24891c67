/*
 * Holds, as a plain serializable row, the hours that one pay accrued for or took from one
 * entitlement of an employee. It has no logic.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    /// <summary>
    /// The hours of one entitlement that one pay accrued or took.
    /// </summary>
    [Serializable]
    public class RptEntitlementBalanceDetail : IRptEntitlementBalanceDetail
    {
        /// <summary>
        /// Identifies the pay that the hours come from, with its date and cheque number alongside.
        /// </summary>
        public int EmployeePaymentEventId { get; set; }

        public int EmployeeId { get; set; }

        public string EmployeeName { get; set; }

        public string CardIdentifier { get; set; }

        public int EntitlementId { get; set; }

        public string EntitlementDescription { get; set; }

        public DateTime Date { get; set; }

        public string ChequeNumber { get; set; }

        /// <summary>
        /// Accrued and Taken are kept as two figures rather than netted into one change.
        /// </summary>
        public decimal Accrued { get; set; }

        public decimal Taken { get; set; }
    }
}
