/*
 * Read-only shape of one employment termination payment summary: the payer and payee details and
 * address, the payment date, and the tax withheld with the taxable and tax-free components. It
 * shares most payer and payee members with IFrmPaymentSummary but does not inherit from it.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll
{
    /// <summary>
    /// An employment termination payment summary.
    /// </summary>
    public interface IFrmPaymentSummaryETP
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

        int PayrollYear { get; }

        string Street { get; }

        string City { get; }

        string State { get; }

        string PostalCode { get; }

        string Country { get; }

        string TaxFileNumber { get; }

        decimal TotalTaxWithheld { get; }

        /// <summary>
        /// TaxableComponent and TaxfreeComponent are separate values; no member holds their sum.
        /// </summary>
        decimal TaxableComponent { get; }

        decimal TaxfreeComponent { get; }

        DateTime DateOfPayment { get; }

        bool IsTransitional { get; }

        bool IsFromEarlyIncomeYear { get; }

        int DeathBenefit { get; }

        string EtpCode { get; }

        Guid? Uid { get; }
    }
}
