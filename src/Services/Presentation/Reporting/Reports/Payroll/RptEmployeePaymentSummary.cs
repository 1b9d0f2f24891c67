/*
 * Holds one reportable payment summary field for an employee. All values are fixed by the
 * constructor, since every setter is private. The row keeps both the generated amount and the
 * current amount, and compares them to tell whether the user changed it.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    public class RptEmployeePaymentSummary : IRptEmployeePaymentSummary
    {      
        public RptEmployeePaymentSummary(
            int reportablePaymentSummaryFieldId,
            int employeeId,
            int employmentBasis,
            string cardName,
            string cardIdentifier,
            string name,
            string description,
            decimal generatedAmount,
            decimal amount)
        {
            ReportablePaymentSummaryFieldId = reportablePaymentSummaryFieldId;
            EmployeeId = employeeId;
            EmploymentBasis = employmentBasis;
            CardName = cardName;
            CardIdentifier = cardIdentifier;
            Name = name;
            Description = description;
            GeneratedAmount = generatedAmount;
            Amount = amount;
        }

        public int ReportablePaymentSummaryFieldId { get; private set; }

        public int EmployeeId { get; private set; }

        public int EmploymentBasis { get; private set; }

        public string CardName { get; private set; }

        public string CardIdentifier { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public decimal GeneratedAmount { get; private set; }

        public decimal Amount { get; private set; }
        /// <summary>
        /// Compares decimals by value, ignoring scale. Generated 1200.00 with amount 1250.00 gives
        /// true, while 1200.0 against 1200.00 gives false.
        /// </summary>
        public bool HasUserChangedAmount => Amount != GeneratedAmount;
    }
}
