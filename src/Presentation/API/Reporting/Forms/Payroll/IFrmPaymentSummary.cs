/*
 * Read-only shape of one payee's payment summary for a payroll year: the payer's details, the
 * payee's name, tax file number and address, the employment dates, and the year's totals of gross
 * pay, tax withheld, lump sums, benefits and superannuation. Allowances, workplace giving and
 * deductions come as pairs of arrays of descriptions and amounts.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll
{
    /// <summary>
    /// An employee's payment summary for a payroll year.
    /// </summary>
    public interface IFrmPaymentSummary
    {
        int Id { get; }

        int PaymentSummarySessionId { get; }

        string PayerTradingName { get; }

        string PayerCompanyName { get; }

        string PayerAbn { get; }

        int PayerAbnBranch { get; }

        string PayerAuthorisedSignatory { get; }

        string CompanyName { get; }

        string Name1 { get; }

        string Name2 { get; }

        bool IsIndividual { get; }

        string TaxFileNumber { get; }

        int PayrollYear { get; }

        string Street { get; }

        string City { get; }

        string State { get; }

        string PostalCode { get; }

        string Country { get; }

        /// <summary>
        /// Both dates are nullable, unlike PayrollYear, so a summary may carry no start or
        /// termination date.
        /// </summary>
        DateTime? StartDate { get; }

        DateTime? TerminationDate { get; }

        decimal LumpSumPaymentsATermination { get; }

        decimal LumpSumPaymentsARedundancy { get; }

        decimal LumpSumPaymentsB { get; }

        decimal LumpSumPaymentsD { get; }

        /// <summary>
        /// E1, E2 and E3 each have an amount here and a matching description member below.
        /// </summary>
        decimal LumpSumPaymentsE1 { get; }

        decimal LumpSumPaymentsE2 { get; }

        decimal LumpSumPaymentsE3 { get; }

        string LumpSumPaymentsE1Desc { get; }

        string LumpSumPaymentsE2Desc { get; }

        string LumpSumPaymentsE3Desc { get; }

        decimal CDEP { get; }

        decimal FringeBenefit { get; }

        decimal ExemptFringeBenefit { get; }

        decimal Superannuation { get; }

        decimal Gross { get; }

        decimal TotalTaxWithheld { get; }

        decimal ExemptForeignIncome { get; }

        /// <summary>
        /// Read with Allowance as pairs by index; nothing in the type keeps the two arrays the same
        /// length, so a reader should check both.
        /// </summary>
        string[] AllowanceDesc { get; }

        decimal[] Allowance { get; }

        string[] WorkPlaceGivingDesc { get; }

        decimal[] WorkPlaceGiving { get; }

        string[] DeductionDesc { get; }

        decimal[] Deduction { get; }

        bool IsWorkingHolidayMaker { get; }

        Guid? Uid { get; }
    }
}
