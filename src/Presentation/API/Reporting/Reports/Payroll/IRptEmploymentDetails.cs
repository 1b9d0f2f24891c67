/*
 * Holds one employee's card and payroll details: name, addresses, personal details, employment and
 * pay settings, tax, superannuation, custom lists and fields, and termination.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee's card and payroll details.
    /// </summary>
    public interface IRptEmploymentDetails
    {
        int Id { get; }

        string Name { get; }

        string Identifier { get; }

        /// <summary>
        /// IsActive is a plain flag, kept apart from the termination members at the end.
        /// </summary>
        bool IsActive { get; }

        string CardId { get; }

        /// <summary>
        /// Address1 and Address2 use the IRptAddresses type from the card reports.
        /// </summary>
        IRptAddresses Address1 { get; }

        IRptAddresses Address2 { get; }

        Gender EmployeeGender { get; }

        /// <summary>
        /// DateOfBirth, StartDate and TerminationDate are nullable, so any of them may be absent.
        /// </summary>
        DateTime? DateOfBirth { get; }

        string Salutation { get; }

        string TaxFileNumber { get; }

        DateTime? StartDate { get; }

        string EmploymentClassification { get; }

        /// <summary>
        /// EmploymentBasis and the other enum settings below each come with a separate Description
        /// string that holds their text for printing.
        /// </summary>
        EmploymentType EmploymentBasis { get; }

        string EmploymentBasisDescription { get; }

        EmploymentCategory EmploymentCategory { get; }

        string EmploymentCategoryDescription { get; }

        EmploymentStatus EmploymentStatus { get; }

        string EmploymentStatusDescription { get; }

        PaymentMethodEmployee PaymentMethod { get; }

        string PaymentMethodDescription { get; }

        FrequencyOfPay PayFrequency { get; }

        string PayFrequencyDescription { get; }

        decimal PayPeriodHours { get; }

        EmployeePayBasis PayBasis { get; }

        string PayBasisDescription { get; }

        string TaxScale { get; }

        /// <summary>
        /// TotalRebates, ExtraTax and the pay rates are plain decimals beside the TaxScale string,
        /// and nothing here works tax out from them.
        /// </summary>
        decimal TotalRebates { get; }

        decimal HourlyRate { get; }

        decimal AnnualSalary { get; }

        decimal ExtraTax { get; }

        string SuperannuationFund { get; }

        string SuperannuationFundMembershipNumber { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string CustomField1 { get; }

        string CustomField2 { get; }

        string CustomField3 { get; }

        DateTime? TerminationDate { get; }

        string TerminatedBy { get; }

        EmployeeTerminationMethod MethodOfTermination { get; }

        string MethodOfTerminationDescription { get; }

        string TerminationReason { get; }
    }
}
