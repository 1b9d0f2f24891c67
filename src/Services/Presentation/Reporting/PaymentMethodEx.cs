/*
 * Holds a payment method's record id and its description text.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    // ReSharper disable once InconsistentNaming
    internal class PaymentMethodEx
    {
        public int RecordID { get; set; }
        public string Description { get; set; }
    }
}
