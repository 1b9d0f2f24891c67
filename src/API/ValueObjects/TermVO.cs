namespace VALNEVIK.Huxley.API.ValueObjects
{
    /// <summary>
    /// Credit terms: when a balance falls due and the discount or charge for paying early or late.
    /// </summary>
    public class TermVO
    {
        public TermsPaymentType PaymentType { get; set; }

        public int NumberOfDaysForDiscount { get; set; }

        public int NumberOfDaysForBalanceDue { get; set; }

        /// <summary>The discount in percent.</summary>
        public double DiscountForEarlyPayment { get; set; }

        /// <summary>The monthly charge in percent.</summary>
        public double ChargeForLatePayment { get; set; }
    }
}
