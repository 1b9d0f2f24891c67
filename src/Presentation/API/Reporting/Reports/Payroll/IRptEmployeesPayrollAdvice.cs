/*
 * Holds one line of an employee's pay for the pay advice, repeating on each line the pay's cheque
 * number, dates and totals, the employee's details and the company name and ABN.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// One line of an employee's pay, with the pay and the employee it belongs to, as the pay
    /// advice prints it.
    /// </summary>
    public interface IRptEmployeesPayrollAdvice
    {
        int EmployeePaymentEventId { get; }

        string ChequeNumber { get; }

        DateTime PaymentDate { get; }

        DateTime? PayPeriodStart { get; }

        DateTime? PayPeriodEnd { get; }

        /// <summary>
        /// GrossPay and NetPay are nullable, so a reader must allow for a pay that has no total.
        /// </summary>
        decimal? GrossPay { get; }

        decimal? NetPay { get; }

        int EmployeeId { get; }

        string EmployeeFirstName { get; }

        string EmployeeLastName { get; }

        string CardIdentifier { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string PayFrequency { get; }

        string EmploymentClassification { get; }

        string SuperannuationFund { get; }

        decimal AnnualSalary { get; }

        decimal HourlyRate { get; }

        string Company { get; }

        string ABN { get; }

        /// <summary>
        /// LineId and the members after it describe the single line, and the members before it
        /// describe the pay, the employee and the company.
        /// </summary>
        int LineId { get; }

        int PayrollCategoryId { get; }

        string PayrollCategoryDescription { get; }

        int PayrollCategoryTypeId { get; }

        string PayrollCategoryTypeDescription { get; }

        decimal? Hours { get; }

        decimal? Rate { get; }

        decimal? Amount { get; }

        string Notes { get; }
    }
}
