using System;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Services.Presentation.Services;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Rules that the report items share, through one instance.
    /// </summary>
    public class ReportHelper
    {
        public static ReportHelper Instance { get; } = new ReportHelper();

        private ReportHelper()
        {
        }

        /// <summary>The due date of a sale under its terms, as the sales forms work it out.</summary>
        public DateTime GetDueDate(TermsPaymentType paymentType, int numberOfDaysForBalanceDue, DateTime dateOccurred)
        {
            return PresentationSalesRepository.GetDueDate(paymentType, numberOfDaysForBalanceDue, dateOccurred);
        }
    }
}
