namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A line of a customer payment that pays an invoice.
    /// </summary>
    public interface IReceivePaymentToSaleEventLine
    {
    }
}
