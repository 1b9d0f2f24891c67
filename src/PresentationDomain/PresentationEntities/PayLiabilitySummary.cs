using System;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A payroll liability that a pay built up and that is not paid yet: a deduction, tax,
    /// superannuation or expense line.
    /// </summary>
    [Serializable]
    public class PayLiabilitySummary : IPayLiabilitySummary
    {
        public int Id { get; set; }

        public int EmployeePaymentEventId { get; set; }

        public int EmployeeId { get; set; }

        public string EmployeeName { get; set; }

        public string ChequeNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public DateTime? PayPeriodStart { get; set; }

        public DateTime? PayPeriodEnd { get; set; }

        public int PayrollCategoryId { get; set; }

        public string PayrollCategoryDescription { get; set; }

        public PayLiabilityType LiabilityType { get; set; }

        public SuperannuationType SuperannuationType { get; set; }

        public decimal Amount { get; set; }

        public decimal AmountPaid { get; set; }

        public decimal AmountOwing { get; set; }
    }
}
