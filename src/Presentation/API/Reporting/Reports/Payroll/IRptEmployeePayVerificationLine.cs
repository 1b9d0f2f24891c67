/*
 * Describes the employee side of a pay run verification line. It holds the card id and names, pay
 * period, frequency, salary and hourly rate, classification, fund and payment date. The pay period
 * dates, gross pay and net pay are nullable, while PaymentDate is not.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// The employee and pay of a pay run verification line.
    /// </summary>
    public interface IRptEmployeePayVerificationLine
    {
        int EmployeeCardId { get; }

        string EmpolyeeIdentifier { get; }

        string Name { get; }

        string LastName { get; }

        DateTime? PayPeriodBegin { get; }

        DateTime? PayPeriodEnd { get; }

        string PayFrequency { get; }

        decimal AnnualSalary { get; }

        decimal HourlyRate { get; }

        string EmploymentClassification { get; }

        string SuperannuationFund { get; }

        DateTime PaymentDate { get; }

        decimal? GrossPay { get; }

        decimal? NetPay { get; }
    }
}
