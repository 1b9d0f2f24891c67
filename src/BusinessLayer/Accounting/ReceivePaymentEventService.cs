/*
 * Hands out new, empty line objects for a customer payment: one kind for paying a sale and one for
 * paying a sale order. Neither method reads the company file, and each call returns a fresh
 * object, so two callers never get the same line.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.API.Services.Accounting;
using VALNEVIK.Huxley.BusinessLayer.Accounting.Lines;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.Core;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting
{
    /// <summary>
    /// The application's receive payment service: makes the new, unsaved lines of a customer
    /// payment.
    /// </summary>
    [RegisterProfiledType(typeof(IReceivePaymentEventService))]
    public class ReceivePaymentEventService : PresentationServiceBase, IReceivePaymentEventService
    {
        /// <summary>
        /// The company file goes to the base class; the two methods here never use it.
        /// </summary>
        public ReceivePaymentEventService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        public IReceivePaymentToSaleEventLine GetNewSaleEventLine()
        {
            // A new object on every call, with no values filled in from storage.
            return new ReceivePaymentToSaleEventLine();
        }

        public IReceivePaymentToSaleOrderLine GetNewSaleOrderLine()
        {
            return new ReceivePaymentToSaleOrderLine();
        }
    }
}
