/*
 * Builds one sales invoice list from two sources: business events of the sale type and sale orders
 * that have receive-payment lines. Each source is joined to its card, projected and materialized
 * before being mapped into RptSalesInvoiceTransactions, all inside one flat data context.
 * Sale-order rows are deduplicated per order and flagged as charges. The combined list is then
 * ordered by invoice number.
 */
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        #region "Reports"

        internal IEnumerable<IRptSalesInvoiceTransactions> GetSalesInvoiceList()
        {
            // Every query below is materialized with ToList before the context is disposed, so the
            // returned sequence never reads from the disposed context.
            using (var dc = CreateEFFlatDataContext())
            {
                List<RptSalesInvoiceTransactions> list = new List<RptSalesInvoiceTransactions>();

                var sales = dc.GetTable<PFBusinessEvent>();
                var cardsTable = dc.GetTable<PFCard>();
                // An inner join on CardId, so a sale event with no matching card is left out. Both
                // InvoiceNo and EventId take the event Description.
                var onSaleItems = (from sale in sales
                                   join card in cardsTable on sale.CardId equals card.RecordID
                                   where sale.Type == PSaleEvent.PSaleEvent_TypeId
                                   select new
                                   {
                                       // Each amount sums net and tax, separately for the base and
                                       // foreign values, and keeps the event's foreign currency
                                       // id.
                                       Card = card.ToRptCardSummaryWithDETAIL(),
                                       Id = sale.RecordID,
                                       InvoiceNo = sale.Description,
                                       EventId = sale.Description,
                                       InvoiceAmount = new AmountValue(sale.CachedAmount.Value + sale.CachedTaxAmount.Value,
                                       sale.CachedAmountForeign + sale.CachedTaxAmountForeign, sale.ForeignCurrencyId)

                                   }).ToList();
                // Sale events are not grouped, so each matching event gives exactly one entry.
                list.AddRange(onSaleItems.Select(t => new RptSalesInvoiceTransactions
                {
                    Card = t.Card,
                    Id = t.Id,
                    InvoiceNo = t.InvoiceNo,
                    EventId = t.EventId,
                    InvoiceAmount = t.InvoiceAmount,
                }).ToList());



                var saleOrders = dc.GetTable<PFSaleOrder>();
                var lines = dc.GetTable<PFBusinessEventLine>();

                // Composite join keys must have matching property names and types, so RecordID is
                // cast to int? to match SaleOrderId. A sale order with several payment lines joins
                // once per line, and is reduced to a single entry when added to the list.
                var joinedCollection = saleOrders.Join(lines,
                    order => new { SaleOrderId = (int?)order.RecordID, Type = PReceivePaymentToSaleOrderLine.PReceivePaymentToSaleOrderLine_TypeId },
                    line => new { line.SaleOrderId, line.Type },
                    (order, line) => new { order, line });

                // Both joins are inner, so a sale order with no receive-payment line or no
                // matching card is left out.
                var onSaleOrders = (from e in joinedCollection
                                    join card in dc.GetTable<PFCard>() on e.order.CardId equals card.RecordID
                                    select new
                                    {
                                        Card = card.ToRptCardSummaryWithDETAIL(),
                                        Id = e.order.RecordID,
                                        InvoiceNo = e.order.Description,
                                        InvoiceAmount = new AmountValue(e.order.CachedAmount + e.order.CachedTaxAmount,
                                        e.order.CachedAmountForeign + e.order.CachedTaxAmountForeign, e.order.ForeignCurrencyId),
                                        IsCharges = true,

                                    }).ToList();

                // An order with three payment lines gives three rows with the same Id, and only
                // one is kept. Every projected value comes from the order and its card, so keeping
                // the first row loses nothing.
                list.AddRange(onSaleOrders.GroupBy(t => t.Id).Select(g => g.First()).Select(t => new RptSalesInvoiceTransactions
                {
                    Card = t.Card,
                    Id = t.Id,
                    InvoiceNo = t.InvoiceNo,
                    InvoiceAmount = t.InvoiceAmount,
                    IsCharges = true,
                }).ToList());

                // OrderBy is deferred but runs over the in-memory list, so sale events and sale
                // orders come out interleaved by InvoiceNo.
                return list.Cast<IRptSalesInvoiceTransactions>().OrderBy(t => t.InvoiceNo);
            }
        }
        #endregion
    }
}
