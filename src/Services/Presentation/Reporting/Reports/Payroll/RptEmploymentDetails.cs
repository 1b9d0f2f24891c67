/*
 * Holds one employee's personal, employment, pay, tax, superannuation, custom and termination
 * details for an employment details report. Most enum-typed settings are paired with a separate
 * description string, and nothing here keeps each pair in step. All members are plain settable
 * properties with no logic.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums.Payroll;
    using VALNEVIK.Huxley.API.Entities.PayrollAU;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    public class RptEmploymentDetails : IRptEmploymentDetails
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Identifier { get; set; }

        public bool IsActive { get; set; }

        public string CardId { get; set; }

        /// <summary>
        /// Two independent address references that default to null when unset.
        /// </summary>
        public IRptAddresses Address1 { get; set; }

        public IRptAddresses Address2 { get; set; }

        public Gender EmployeeGender { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string Salutation { get; set; }

        public string TaxFileNumber { get; set; }

        public DateTime? StartDate { get; set; }

        public string EmploymentClassification { get; set; }

        /// <summary>
        /// Each enum here and its Description string are set separately. Changing EmploymentBasis
        /// does not update EmploymentBasisDescription, and an unset enum reads as its zero value.
        /// </summary>
        public EmploymentType EmploymentBasis { get; set; }

        public string EmploymentBasisDescription { get; set; }

        public EmploymentCategory EmploymentCategory { get; set; }

        public string EmploymentCategoryDescription { get; set; }

        public EmploymentStatus EmploymentStatus { get; set; }

        public string EmploymentStatusDescription { get; set; }

        public PaymentMethodEmployee PaymentMethod { get; set; }

        public string PaymentMethodDescription { get; set; }

        public FrequencyOfPay PayFrequency { get; set; }

        public string PayFrequencyDescription { get; set; }

        public decimal PayPeriodHours { get; set; }

        public EmployeePayBasis PayBasis { get; set; }

        public string PayBasisDescription { get; set; }

        public string TaxScale { get; set; }

        public decimal TotalRebates { get; set; }

        public decimal HourlyRate { get; set; }

        public decimal AnnualSalary { get; set; }

        public decimal ExtraTax { get; set; }

        public string SuperannuationFund { get; set; }

        public string SuperannuationFundMembershipNumber { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }

        /// <summary>
        /// Nullable, so an employee still employed can leave it null, while MethodOfTermination,
        /// being an enum, still reads as its zero value when unset.
        /// </summary>
        public DateTime? TerminationDate { get; set; }

        public string TerminatedBy { get; set; }

        public EmployeeTerminationMethod MethodOfTermination { get; set; }

        public string MethodOfTerminationDescription { get; set; }

        public string TerminationReason { get; set; }
    }
}
