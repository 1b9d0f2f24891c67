/*
 * Holds one superannuation line of an employee's pay, with the fund, category, period, payment
 * date and amount; it extends IEntity.
 */
using System;
using VALNEVIK.Huxley.IAPI.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A superannuation line of one pay of an employee.
    /// </summary>
    public interface IRptSuperannuationEmployeeAdviceDetail : IEntity
    {
        int EmployeeId { get; }

        string EmployeeName { get; }

        string CardIdentifier { get; }

        string SuperannuationFundName { get; }

        string SuperannuationFundMembershipNumber { get; }

        int PayrollCategoryId { get; }

        int CategoryType { get; }

        int? ContributionBasis { get; }

        string PayrollCategoryDescription { get; }

        /// <summary>
        /// Unlike the accrual rows, these period dates are not nullable, so every line carries a
        /// start date and an end date.
        /// </summary>
        DateTime PayPeriodStart { get; }

        DateTime PayPeriodEnd { get; }

        DateTime PaymentDate { get; }

        decimal Amount { get; }

        int EmployeePaymentEventId { get; }
    }
}
