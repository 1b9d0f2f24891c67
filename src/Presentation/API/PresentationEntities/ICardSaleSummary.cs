using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The sales of a card: invoices, orders, returns and discounts.
    /// </summary>
    public interface ICardSaleSummary
    {
        ICard Card { get; set; }

        IEnumerable<ISaleRegisterSummary> SaleOpenInvoicesSummary { get; set; }

        IEnumerable<ISaleRegisterSummary> SaleOrdersSummary { get; set; }

        IEnumerable<ISaleRegisterSummary> SaleReturnsSummary { get; set; }

        IEnumerable<ISaleDiscountSummary> SaleOpenDiscountsSummary { get; set; }

        IEnumerable<ISaleDiscountSummary> SaleClosedDiscountsSummary { get; set; }

        /// <summary>One new payment line for each discount on an invoice.</summary>
        IEnumerable<IReceivePaymentToSaleEventLine> NewReceivePaymentToSaleEventLines { get; set; }

        /// <summary>One new payment line for each discount on an order.</summary>
        IEnumerable<IReceivePaymentToSaleOrderLine> NewReceivePaymentToSaleOrderLines { get; set; }
    }
}
