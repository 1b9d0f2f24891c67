/*
 * Holds the superannuation accrued for an employee in one pay, payroll category and fund, with the
 * fund's details carried as IRptSuperannuationFundDetails.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// Superannuation accrued for an employee in one fund and category.
    /// </summary>
    public interface IRptSuperannuationAccrualByFund
    {
        int Id { get; }

        int EmployeePaymentId { get; }

        int EmployeeId { get; }

        string EmployeeName { get; }

        string SuperannuationFundMembershipNumber { get; }

        int PayrollCategoryId { get; }

        string PayrollCategoryTypeDescription { get; }

        string PayrollCategoryDescription { get; }

        decimal Amount { get; }

        /// <summary>
        /// The pay period dates are nullable, so a row may have none.
        /// </summary>
        DateTime? PayPeriodStart { get; }

        DateTime? PayPeriodEnd { get; }

        IRptSuperannuationFundDetails FundDetails { get; }
    }
}
