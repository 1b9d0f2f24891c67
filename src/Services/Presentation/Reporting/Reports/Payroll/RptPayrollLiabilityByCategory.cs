/*
 * Holds one payroll liability row for an employee card and payroll category over a pay period,
 * with the amount, a paid flag and the payment date.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;
    using System.Linq.Expressions;

    [Serializable]
    public class RptPayrollLiabilityByCategory : IRptPayrollLiabilityByCategory
    {
        public int Id { get; set; }

        public int ParentId { get; set; }
        public int CardId { get; set; }
        public string EmpName { get; set; }
        /// <summary>
        /// Holds a reference to a category object, so rows given the same instance share it.
        /// </summary>
        public IRptPayrollCategory PayrollCategory { get; set; }

        public DateTime? PayPeriodStart { get; set; }
        public DateTime? PayPeriodEnd { get; set; }
        public decimal? Amount { get; set; }

        /// <summary>
        /// Null here is a third state, distinct from false.
        /// </summary>
        public bool? IsPaid { get; set; }

        public DateTime? PayrollPaymentDate { get; set; }
    }
}
