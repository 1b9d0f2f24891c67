using System;
using VALNEVIK.Huxley.API.Entities.PayrollAU;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A payroll liability that a pay built up and that is not paid yet: a deduction, tax,
    /// superannuation or expense line.
    /// </summary>
    public interface IPayLiabilitySummary
    {
        int Id { get; }

        int EmployeePaymentEventId { get; }

        int EmployeeId { get; }

        string EmployeeName { get; }

        string ChequeNumber { get; }

        DateTime DateOccurred { get; }

        DateTime? PayPeriodStart { get; }

        DateTime? PayPeriodEnd { get; }

        int PayrollCategoryId { get; }

        string PayrollCategoryDescription { get; }

        PayLiabilityType LiabilityType { get; }

        SuperannuationType SuperannuationType { get; }

        decimal Amount { get; }

        decimal AmountPaid { get; }

        decimal AmountOwing { get; }
    }
}
