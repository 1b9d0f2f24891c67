/*
 * Holds one payroll liabilities payment line. It links the liabilities payment event, its detail
 * row and the employee pay event, and adds the payroll category, event id, payment and pay period
 * dates, amount and employee name. Dates and amount are nullable, so any of them may be empty.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    public class RptLiabilitiesPaymentRegisterDetail : IRptLiabilitiesPaymentRegisterDetail
    {
        public int PayLiabiliesEventId { get; set; }

        public int PayLiabilitiesDetailsId { get; set; }

        public int PayEmployeeEventId { get; set; }

        public IRptPayrollCategory PayrollCategory { get; set; }

        public string EventId { get; set; }

        public DateTime? DatePaid { get; set; }

        public DateTime? PayPeriodStart { get; set; }

        public DateTime? PayPeriodEnd { get; set; }

        public decimal? Amount { get; set; }

        public string EmployeeName { get; set; }
    }
}
