namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A line of a customer payment that pays towards an order.
    /// </summary>
    public interface IReceivePaymentToSaleOrderLine
    {
    }
}
