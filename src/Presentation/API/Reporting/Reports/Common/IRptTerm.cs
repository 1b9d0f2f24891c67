using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// Credit terms as a report shows them.
    /// </summary>
    public interface IRptTerm
    {
        TermsPaymentType PaymentType { get; }

        int NumberOfDaysForBalanceDue { get; }

        /// <summary>The monthly charge for late payment, in percent.</summary>
        double ChargeForLatePayment { get; }
    }
}
