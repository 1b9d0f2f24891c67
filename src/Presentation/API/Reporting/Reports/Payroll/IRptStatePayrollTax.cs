/*
 * Holds the payroll tax settings of one state or territory registration: the thresholds, deduction
 * reduction, rate and other amounts. It also carries the wages and superannuation for the report's
 * date span.
 */
using System;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// The state payroll tax registration and the wages and superannuation it is worked out on.
    /// </summary>
    public interface IRptStatePayrollTax
    {
        int Id { get; }

        StateAndTerritory State { get; }

        string RegistrationNumber { get; }

        string GroupNumber { get; }

        decimal WagesAmount { get; }

        decimal SuperannuationAmount { get; }

        decimal LowerThreshold { get; }

        decimal UpperThreshold { get; }

        /// <summary>
        /// DeductionReduceBy and DeductionReduceByEvery are stored separately, and nothing here
        /// works the deduction out from them.
        /// </summary>
        decimal DeductionReduceBy { get; }

        decimal DeductionReduceByEvery { get; }

        decimal PayrollTaxRate { get; }

        decimal FringeBenefits { get; }

        decimal ContractorPayments { get; }

        decimal OtherFees { get; }

        DateTime ReportDateStart { get; }

        DateTime ReportDateEnd { get; }
    }
}
