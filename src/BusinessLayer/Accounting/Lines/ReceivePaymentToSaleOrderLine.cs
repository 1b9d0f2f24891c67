using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved line of a customer payment that pays towards an order.
    /// </summary>
    public class ReceivePaymentToSaleOrderLine : IReceivePaymentToSaleOrderLine
    {
    }
}
