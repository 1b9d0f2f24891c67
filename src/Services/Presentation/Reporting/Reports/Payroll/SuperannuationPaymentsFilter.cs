/*
 * Carries the payment type and the From–To date range used to filter superannuation payment
 * reports, as settable properties.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    public class SuperannuationPaymentsFilter : IRptSuperannuationPaymentsFilter
    {
        public SuperannuationPaymentsType Type { get; set; }

        public DateTime From { get; set; }

        public DateTime To { get; set; }
    }
}
