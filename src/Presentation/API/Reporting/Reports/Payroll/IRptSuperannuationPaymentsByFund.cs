/*
 * Holds one superannuation payment to a fund for an employee card and category. It gives the
 * period, paid date, amount and method, the business event and source journal behind it, and the
 * fund's name, ID and employer member number.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A superannuation payment to a fund.
    /// </summary>
    public interface IRptSuperannuationPaymentsByFund
    {
        int Id { get; }

        int CardId { get; }

        string CardName { get; }

        string SuperAnnuationCategory { get; }

        int SuperAnnuationCategoryId { get; }

        string EmployeeMemberNumber { get; }

        DateTime? PayPeriodStart { get; }

        DateTime? PayPeriodEnd { get; }

        DateTime PaidDate { get; }

        decimal? Amount { get; }

        string Method { get; }

        /// <summary>
        /// PaymentEventId and EmployeePaymentEventLineId are nullable, while BusinessEventId is a
        /// plain int.
        /// </summary>
        int? PaymentEventId { get; }

        int? EmployeePaymentEventLineId { get; }

        int BusinessEventId { get; }

        string EventIdentifier { get; }

        string SourceJournal { get; }

        DateTime DateOccurred { get; }

        int? AccountId { get; }

        string SuperannuationFundName { get; }

        int SuperannuationFundId { get; }

        string EmployerMemberNumber { get; }

        string SuperannuationContributionType { get; }
    }
}
