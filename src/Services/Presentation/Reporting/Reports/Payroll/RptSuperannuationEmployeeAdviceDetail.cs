/*
 * Holds one superannuation employee advice line: employee and card identifier, fund name and
 * membership number, payroll category, pay period, payment date and amount. It is tied to an
 * employee payment event. All properties are publicly settable.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using VALNEVIK.Huxley.Services;
    using System;
    using System.Linq.Expressions;

    [Serializable]
    public class RptSuperannuationEmployeeAdviceDetail : IRptSuperannuationEmployeeAdviceDetail
    {
        public int Id { get; set; }

        public int EmployeeId { get; set; }

        public string EmployeeName { get; set; }

        public string CardIdentifier { get; set; }

        public string SuperannuationFundName { get; set; }

        public string SuperannuationFundMembershipNumber { get; set; }

        public int PayrollCategoryId { get; set; }

        public int CategoryType { get; set; }

        /// <summary>
        /// This is nullable, so a category with no basis set reads as null rather than zero.
        /// </summary>
        public int? ContributionBasis { get; set; }

        public string PayrollCategoryDescription { get; set; }

        /// <summary>
        /// These dates are non-nullable, so an unset one reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime PayPeriodStart { get; set; }

        public DateTime PayPeriodEnd { get; set; }

        public DateTime PaymentDate { get; set; }

        public decimal Amount { get; set; }
        public int EmployeePaymentEventId { get; set; }
    }
}
