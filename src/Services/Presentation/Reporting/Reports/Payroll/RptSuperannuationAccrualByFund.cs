/*
 * Holds one superannuation accrual row for an employee payment: employee and membership number,
 * payroll category descriptions, amount, pay period and the fund it accrues to. All values come in
 * through the constructor. Apart from EmployeePaymentId, none of them can be changed from outside
 * the class afterwards.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using VALNEVIK.Huxley.Services;
    using System;
    using System.Linq.Expressions;

    [Serializable]
    public class RptSuperannuationAccrualByFund : IRptSuperannuationAccrualByFund
    {
        /// <summary>
        /// Stores each argument as given. fundDetails is kept by reference, so many rows may point
        /// to one fund details object, and a null fund is accepted as is.
        /// </summary>
        public RptSuperannuationAccrualByFund(int id,
                                              int employeePaymentId,
                                              int employeeId,
                                              string employeeName,
                                              string superannuationFundMembershipNumber,
                                              int payrollCategoryId,
                                              string payrollCategoryTypeDescription,
                                              string payrollCategoryDescription,
                                              decimal amount,
                                              DateTime? payPeriodStart,
                                              DateTime? payPeriodEnd,
                                              IRptSuperannuationFundDetails fundDetails)
        {
            this.Id = id;
            this.EmployeePaymentId = employeePaymentId;
            this.EmployeeId = employeeId;
            this.EmployeeName = employeeName;
            this.SuperannuationFundMembershipNumber = superannuationFundMembershipNumber;
            this.PayrollCategoryId = payrollCategoryId;
            this.PayrollCategoryTypeDescription = payrollCategoryTypeDescription;
            this.PayrollCategoryDescription = payrollCategoryDescription;
            this.Amount = amount;
            this.PayPeriodStart = payPeriodStart;
            this.PayPeriodEnd = payPeriodEnd;
            this.FundDetails = fundDetails;
        }

        public int Id { get; private set; }
        /// <summary>
        /// This is the only property with a public setter, so it alone can be reassigned after
        /// construction.
        /// </summary>
        public int EmployeePaymentId { get; set; }
        public int EmployeeId { get; private set; }
        public string EmployeeName { get; private set; }
        public string SuperannuationFundMembershipNumber { get; private set; }
        public int PayrollCategoryId { get; private set; }
        public string PayrollCategoryTypeDescription { get; private set; }
        public string PayrollCategoryDescription { get; private set; }
        /// <summary>
        /// Amount is a non-nullable decimal while the period dates may be null, so a row always
        /// carries an amount, which is zero if zero was passed.
        /// </summary>
        public decimal Amount { get; private set; }
        public DateTime? PayPeriodStart { get; private set; }
        public DateTime? PayPeriodEnd { get; private set; }
        public IRptSuperannuationFundDetails FundDetails { get; private set; }
    }
}
