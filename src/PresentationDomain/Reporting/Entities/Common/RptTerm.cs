using System;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Common
{
    /// <summary>
    /// Credit terms as a report shows them.
    /// </summary>
    [Serializable]
    public class RptTerm : IRptTerm
    {
        public int Id { get; set; }

        public TermsPaymentType PaymentType { get; set; }

        /// <summary>The discount for early payment, in percent.</summary>
        public double DiscountForEarlyPayment { get; set; }

        public int NumberOfDaysForDiscount { get; set; }

        public int NumberOfDaysForBalanceDue { get; set; }

        public double ChargeForLatePayment { get; set; }
    }
}
