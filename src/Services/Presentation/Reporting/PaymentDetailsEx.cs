namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The payment details of a business event as the reports carry them.
    /// </summary>
    internal class PaymentDetailsEx
    {
    }
}
