/*
 * Holds one pay line as a flat, serializable row. The payment's, the employee's and the company's
 * fields repeat on every line of the same pay, so the rows that share an EmployeePaymentEventId
 * all belong to one pay. It has no logic: each property is only set and read.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    /// <summary>
    /// One line of an employee's pay, with the pay and the employee it belongs to, as the pay
    /// advice prints it.
    /// </summary>
    [Serializable]
    public class RptEmployeesPayrollAdvice : IRptEmployeesPayrollAdvice
    {
        public int EmployeePaymentEventId { get; set; }

        public string ChequeNumber { get; set; }

        public DateTime PaymentDate { get; set; }

        public DateTime? PayPeriodStart { get; set; }

        public DateTime? PayPeriodEnd { get; set; }

        /// <summary>
        /// Nullable, unlike AnnualSalary and HourlyRate, so a missing total stays distinct from
        /// zero.
        /// </summary>
        public decimal? GrossPay { get; set; }

        public decimal? NetPay { get; set; }

        public int EmployeeId { get; set; }

        public string EmployeeFirstName { get; set; }

        public string EmployeeLastName { get; set; }

        public string CardIdentifier { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string PayFrequency { get; set; }

        public string EmploymentClassification { get; set; }

        public string SuperannuationFund { get; set; }

        /// <summary>
        /// Not nullable, so an employee with no salary or rate set shows 0 here.
        /// </summary>
        public decimal AnnualSalary { get; set; }

        public decimal HourlyRate { get; set; }

        public string Company { get; set; }

        public string ABN { get; set; }

        /// <summary>
        /// Tells the lines of one pay apart, since EmployeePaymentEventId repeats on each of them.
        /// </summary>
        public int LineId { get; set; }

        public int PayrollCategoryId { get; set; }

        public string PayrollCategoryDescription { get; set; }

        public int PayrollCategoryTypeId { get; set; }

        public string PayrollCategoryTypeDescription { get; set; }

        /// <summary>
        /// Hours, Rate and Amount are each nullable, so a line can carry an amount without hours or
        /// a rate.
        /// </summary>
        public decimal? Hours { get; set; }

        public decimal? Rate { get; set; }

        public decimal? Amount { get; set; }

        public string Notes { get; set; }
    }
}
