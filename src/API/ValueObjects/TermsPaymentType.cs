namespace VALNEVIK.Huxley.API.ValueObjects
{
    /// <summary>
    /// How the due date of credit terms is worked out, as stored in Terms.PaymentType.
    /// </summary>
    public enum TermsPaymentType : short
    {
        BalanceDue = 1,
        DiscountDays = 2,
        DaysAfterMonthDates = 3,
        ProgressPaymentOf = 4,
        NumberOfMonthEnds = 5,
        DaysAfterEndOfMonth = 6
    }
}
