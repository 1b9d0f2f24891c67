/*
 * Builds, for one event id, a single list of sales register summaries covering invoices, orders
 * and quotes. GetInvoiceSummary runs three queries against one EF context; each joins a sale table
 * to the card table to get a customer name, keeps rows whose Description equals the event id,
 * sorts them by DateOccurred and projects them into ImportAssistSaleSummary using balance and
 * status rules that differ by sale type. Each query is turned into a list before the context is
 * disposed, and the three lists are then merged in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.MPS;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.MPS.ImportAssist;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.MPS.ImportAssist;
using VALNEVIK.Huxley.Presentation.Core.Enums;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationSalesRepository
    {
        /// <summary>
        /// The result lists invoices first, then orders, then quotes, each group sorted by
        /// DateOccurred, so the combined list is not in date order overall. An event id that
        /// matches no Description gives an empty list.
        /// </summary>
        public IEnumerable<IImportAssistSaleSummary> GetInvoiceSummary(string eventId)
        {
            // All three queries call ToList inside this block because the context is disposed when
            // the block ends; a deferred query returned from here would try to run against a
            // disposed context.
            using (IEFPresentationContext dataContext = CreateEFDataContext())
            {
                // Rows from PSaleEvent are reported as invoices, with SaleType set to
                // SaleRegisterType.Invoice.
                IEFCoreDataSource<PSaleEvent> psaleEvents = dataContext.GetTable<PSaleEvent>();
                // This card source is reused by all three joins. Each join is an inner join on
                // CardId equal to the card's RecordID, so a sale, order or quote with no matching
                // card is left out of the summaries.
                IEFCoreDataSource<PCard> pcards = dataContext.GetTable<PCard>();
                // Amount is the tax-inclusive total rounded to two places, and BalanceDue
                // subtracts both AppliedAmount and AllocatedAmount from that rounded total without
                // rounding the difference. For example, CachedAmount 100.00 plus CachedTaxAmount
                // 12.50 gives Amount 112.50; with 50.00 applied and 12.50 allocated, BalanceDue is
                // 50.00. Status comes from GetInvoiceStatus, given the same rounded total and the
                // applied-plus-allocated sum. CustomerName is Name and Name2 joined by a space for
                // individual cards, and CompanyName otherwise.
                List<ImportAssistSaleSummary> invoicesummaries = psaleEvents.Join(pcards, sale => sale
                                                                                                  .CardId, card =>
                                                                                                               card
                                                                                                                   .RecordID, (sale, card) => new
                                {
                                    sale,
                                    card
                                })
                                                                            .Where(t => t.sale.Description == eventId)
                                                                            .OrderBy(t => t.sale.DateOccurred)
                                                                            .Select(t => new ImportAssistSaleSummary
                                                                                         {
                                                                                             Id = t.sale.RecordID,
                                                                                             DateOccurred = t.sale.DateOccurred,
                                                                                             EventId = t.sale.Description,
                                                                                             Amount = Math.Round(t.sale.CachedAmount + t.sale.CachedTaxAmount, 2),
                                                                                             BalanceDue = Math.Round(t.sale.CachedAmount + t.sale.CachedTaxAmount, 2) - (t.sale.AppliedAmount + t.sale.AllocatedAmount),
                                                                                             CardId = t.sale.CardId,
                                                                                             Memo = t.sale.Memo,
                                                                                             CategoryId = t.sale.CategoryId,
                                                                                             CustomerName = t.card.IsIndividual ? t.card.Name + " " + t.card.Name2: t.card.CompanyName,
                                                                                             SaleType = SaleRegisterType.Invoice,
                                                                                             Status = ImportAssistSaleSummary.GetInvoiceStatus(Math.Round(t.sale.CachedAmount + t.sale.CachedTaxAmount, 2), (t.sale.AppliedAmount + t.sale.AllocatedAmount))
                                                                                         })
                                                                            .ToList();

                // Orders use the same card join, Description filter, date ordering and customer
                // name rule as invoices; only the balance and status rules differ.
                IEFCoreDataSource<PSaleOrder> pSaleOrders = dataContext.GetTable<PSaleOrder>();
                // Unlike invoices, an order's BalanceDue subtracts only AllocatedAmount. An order
                // is Open while its status is open, and Closed after.
                List<ImportAssistSaleSummary> orderSummaries = pSaleOrders.Join(pcards, saleorder => saleorder.CardId, card => card.RecordID, (saleorder, card) => new
                                                                                                                                                  {
                                                                                                                                                      saleorder,
                                                                                                                                                      card
                                                                                                                                                  })
                                                                          .Where(t => t.saleorder.Description == eventId)
                                                                          .OrderBy(t => t.saleorder.DateOccurred)
                                                                          .Select(t => new ImportAssistSaleSummary
                                                                                       {
                                                                                           Id = t.saleorder.RecordID,
                                                                                           DateOccurred = t.saleorder.DateOccurred,
                                                                                           EventId = t.saleorder.Description,
                                                                                           Amount = Math.Round(t.saleorder.CachedAmount + t.saleorder.CachedTaxAmount, 2),
                                                                                           BalanceDue = Math.Round(t.saleorder.CachedAmount + t.saleorder.CachedTaxAmount, 2) - (t.saleorder.AllocatedAmount),
                                                                                           CardId = t.saleorder.CardId,
                                                                                           Memo = t.saleorder.Memo,
                                                                                           CategoryId = t.saleorder.CategoryId,
                                                                                           CustomerName = t.card.IsIndividual ? t.card.Name + " " + t.card.Name2 : t.card.CompanyName,
                                                                                           SaleType = SaleRegisterType.Order,
                                                                                           Status = t.saleorder.Status == PStatus.Open ? SaleRegisterStatus.Open : SaleRegisterStatus.Closed
                                                                                       })
                                                                          .ToList();

                // Quotes are matched to the event the same way, by comparing Description with the
                // event id.
                IEFCoreDataSource<PSaleQuote> pSaleQuotes = dataContext.GetTable<PSaleQuote>();
                // BalanceDue is never assigned for quotes, so it keeps whatever default
                // ImportAssistSaleSummary gives it, and Status is always Active whatever the
                // quote's own status is. Amount uses the same rounded tax-inclusive total as
                // invoices and orders.
                List<ImportAssistSaleSummary> quoteSummaries = pSaleQuotes.Join(pcards, saleQuote => saleQuote.CardId, card => card.RecordID, (saleQuote, card) => new
                                                                                                                                                     {
                                                                                                                                                         saleQuote,
                                                                                                                                                         card
                                                                                                                                                     })
                                                                          .Where(t => t.saleQuote.Description == eventId)
                                                                          .OrderBy(t => t.saleQuote.DateOccurred)
                                                                          .Select(t => new ImportAssistSaleSummary
                                                                                       {
                                                                                           Id = t.saleQuote.RecordID,
                                                                                           DateOccurred = t.saleQuote.DateOccurred,
                                                                                           EventId = t.saleQuote.Description,
                                                                                           Amount = Math.Round(t.saleQuote.CachedAmount + t.saleQuote.CachedTaxAmount, 2),
                                                                                           CardId = t.saleQuote.CardId,
                                                                                           Memo = t.saleQuote.Memo,
                                                                                           CategoryId = t.saleQuote.CategoryId,
                                                                                           CustomerName = t.card.IsIndividual ? t.card.Name + " " + t.card.Name2 : t.card.CompanyName,
                                                                                           SaleType = SaleRegisterType.Quote,
                                                                                           Status = SaleRegisterStatus.Active
                                                                                       })
                                                                          .ToList();

                // Union runs in memory on the three materialized lists. Unlike Concat, it drops
                // any element that ImportAssistSaleSummary's equality treats as equal to an
                // earlier one, and it keeps first occurrences in their original order, which
                // preserves the invoice, order, quote grouping.
                return invoicesummaries.Union(orderSummaries).Union(quoteSummaries).ToList();
            }
        }
    }
}
