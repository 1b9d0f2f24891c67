/*
 * Gathers a card's sales: open invoices, orders and returns as register summaries, open and closed
 * discounts, and two sets of new receive-payment lines, one against sale events and one against
 * sale orders. All members are settable with no defaults, so each stays null until assigned.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The sales of a card: invoices, orders, returns and discounts, with a new payment line for
    /// each discount.
    /// </summary>
    public class CardSaleSummary : ICardSaleSummary
    {
        public ICard Card { get; set; }

        public IEnumerable<ISaleRegisterSummary> SaleOpenInvoicesSummary { get; set; }

        public IEnumerable<ISaleRegisterSummary> SaleOrdersSummary { get; set; }

        public IEnumerable<ISaleRegisterSummary> SaleReturnsSummary { get; set; }

        public IEnumerable<ISaleDiscountSummary> SaleOpenDiscountsSummary { get; set; }

        public IEnumerable<ISaleDiscountSummary> SaleClosedDiscountsSummary { get; set; }

        public IEnumerable<IReceivePaymentToSaleEventLine> NewReceivePaymentToSaleEventLines { get; set; }

        public IEnumerable<IReceivePaymentToSaleOrderLine> NewReceivePaymentToSaleOrderLines { get; set; }
    }
}
