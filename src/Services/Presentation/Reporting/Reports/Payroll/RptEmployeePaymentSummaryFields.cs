/*
 * Holds one editable payment summary field row that links a payment summary session, the
 * employee's payment summary and payroll details. It keeps generated and current values for both
 * description and amount. The constructor also builds a sort key so that total rows sort after
 * card rows. Unlike the interface-backed summary row, every setter here is public.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    public class RptEmployeePaymentSummaryFields
    {
        public RptEmployeePaymentSummaryFields(
            int paymentSummarySessionId,
            int employeePaymentSummaryId,
            int employeePayrollDetailsId,
            int employeeId,
            int reportablePaymentSummaryFieldId,
            int employmentBasis,
            string cardName,
            string cardIdentifier,
            string name,
            bool nameablePaymentSummaryField,
            string generatedDescription,
            string description,
            decimal generatedAmount,
            decimal amount,
            bool total)
        {
            PaymentSummarySessionId = paymentSummarySessionId;
            EmployeePaymentSummaryId = employeePaymentSummaryId;
            EmployeePayrollDetailsId = employeePayrollDetailsId;
            EmployeeId = employeeId;
            ReportablePaymentSummaryFieldId = reportablePaymentSummaryFieldId;
            EmploymentBasis = employmentBasis;
            CardName = cardName;
            // The sort key is fixed at construction. A total row gets "ZZZZ", so in an ascending
            // sort it falls after a card named "Smith". Assigning CardName or Total later does not
            // refresh CardNameSort.
            CardNameSort = total ? "ZZZZ" : cardName;
            CardIdentifier = cardIdentifier;
            Name = name;
            NameablePaymentSummaryField = nameablePaymentSummaryField;
            GeneratedDescription = generatedDescription;
            Description = description;
            GeneratedAmount = generatedAmount;
            Amount = amount;
            Total = total;
        }

        public int PaymentSummarySessionId { get; set; }

        public int EmployeePaymentSummaryId { get; set; }

        public int EmployeePayrollDetailsId { get; set; }

        public int ReportablePaymentSummaryFieldId { get; set; }

        public int EmployeeId { get; set; }

        public int EmploymentBasis { get; set; }

        public string CardName { get; set; }

        public string CardNameSort { get; set; }

        public string CardIdentifier { get; set; }

        public string Name { get; set; }

        public bool NameablePaymentSummaryField { get; set; }

        public string GeneratedDescription { get; set; }

        public string Description { get; set; }

        public decimal GeneratedAmount { get; set; }

        public decimal Amount { get; set; }

        public bool Total { get; set; }
        /// <summary>
        /// Evaluated on each read from the current public Amount and GeneratedAmount, so editing
        /// Amount after construction flips it. For example, generated 500 with amount changed to
        /// 450 gives true.
        /// </summary>
        public bool HasUserChangedAmount => Amount != GeneratedAmount;
    }
}
