using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.API.Services.Accounting
{
    /// <summary>
    /// Makes customer payments.
    /// </summary>
    public interface IReceivePaymentEventService : IService
    {
        /// <summary>A new, empty line that pays an invoice.</summary>
        IReceivePaymentToSaleEventLine GetNewSaleEventLine();

        /// <summary>A new, empty line that pays towards an order.</summary>
        IReceivePaymentToSaleOrderLine GetNewSaleOrderLine();
    }
}
