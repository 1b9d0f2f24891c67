namespace VALNEVIK.Huxley.API.ValueObjects
{
    /// <summary>
    /// How the due date of credit terms is worked out, as stored in Terms.PaymentType.
    /// </summary>
    public enum TermsPaymentType : short
    {
    }
}
