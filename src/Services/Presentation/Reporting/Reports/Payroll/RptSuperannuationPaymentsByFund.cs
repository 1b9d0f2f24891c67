/*
 * Holds one superannuation payment row: employee card, superannuation category, member numbers,
 * pay period, paid date, amount and method. It also records the business event, journal and fund
 * the payment was entered against. All properties are publicly settable.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using VALNEVIK.Huxley.Services;
    using System;
    using System.Linq.Expressions;

    [Serializable]
    public class RptSuperannuationPaymentsByFund : IRptSuperannuationPaymentsByFund
    {
        public int Id { get; set; }
        public int CardId { get; set; }
        public string CardName { get; set; }
        public string SuperAnnuationCategory { get; set; }
        public int SuperAnnuationCategoryId { get; set; }
        public string EmployeeMemberNumber { get; set; }
        public DateTime? PayPeriodStart { get; set; }
        public DateTime? PayPeriodEnd { get; set; }
        /// <summary>
        /// This date is non-nullable, like DateOccurred, so an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime PaidDate { get; set; }
        public decimal? Amount { get; set; }
        public string Method { get; set; }
        /// <summary>
        /// These are nullable links: a row can exist without a payment event, event line or
        /// account, and each missing one reads as null.
        /// </summary>
        public int? PaymentEventId { get; set; }
        public int? EmployeePaymentEventLineId { get; set; }
        public int BusinessEventId { get; set; }
        public string EventIdentifier { get; set; }
        public string SourceJournal { get; set; }
        public DateTime DateOccurred { get; set; }

        public int? AccountId { get; set; }
        public string SuperannuationFundName { get; set; }
        public int SuperannuationFundId { get; set; }
        public string EmployerMemberNumber { get; set; }
        public string SuperannuationContributionType { get; set; }
    }
}
