/*
 * Builds the sales register and the discount summaries from the flat data context. The three
 * register queries join their sale rows to the card table to get the customer name. Each runs its
 * filtered query inside a using block and then maps the rows in memory. Invoices and returns share
 * ToSaleRegisterSummary, while orders build their summary inline. Every discount query goes
 * through GetSaleDiscounts, which sums the settle-return lines for each invoice or order; the
 * open, closed and by-id methods then filter or pick from its list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationSalesRepository
    {
        /// <summary>
        /// The invoices of the register, oldest id first. A null cardId, fromDate or toDate turns
        /// that filter off; both dates are inclusive. An invoice is closed once it has a closing
        /// date; Open and Closed keep only those, All keeps both.
        /// </summary>
        public IEnumerable<ISaleRegisterSummary> GetSaleInvoiceSummary(int? cardId, DateTime? fromDate, DateTime? toDate, InvoiceStatus status)
        {
            // ToList materialises the rows before the using block disposes the context, and the
            // returned list is also built inside the block.
            using (var context = CreateEFFlatDataContext())
            {
                // The inner join drops any sale whose CardId has no card row. A null parameter
                // makes its own test true, so that filter lets every row through. CustomerName is
                // the two name fields joined by a space for an individual, and the company name
                // otherwise.
                var rows = context.GetTable<PFBusinessEvent>()
                    .Join(context.GetTable<PFCard>(), sale => sale.CardId, card => card.RecordID, (sale, card) => new { sale, card })
                    .Where(h => h.sale.Type == PSaleEvent.PSaleEvent_TypeId &&
                                (h.sale.DateOccurred >= fromDate || fromDate == null) &&
                                (h.sale.DateOccurred <= toDate || toDate == null) &&
                                (h.sale.CardId == cardId || cardId == null) &&
                                (status == InvoiceStatus.All ||
                                 (status == InvoiceStatus.Open && h.sale.CachedDateClosed == null) ||
                                 (status == InvoiceStatus.Closed && h.sale.CachedDateClosed != null)))
                    .OrderBy(h => h.sale.RecordID)
                    .Select(h => new
                    {
                        h.sale,
                        CustomerName = h.card.IsIndividual ? h.card.Name + " " + h.card.Name2 : h.card.CompanyName
                    })
                    .ToList();

                // The mapping runs in memory on the listed rows, so ToSaleRegisterSummary can be a
                // plain C# method rather than something the query must translate.
                return rows.Select(h => ToSaleRegisterSummary(h.sale, h.CustomerName, SaleRegisterType.Invoice)).ToList();
            }
        }

        /// <summary>
        /// The orders of the register, oldest id first, with the deposits taken on them as the
        /// applied amount. The filters work as for quotes.
        /// </summary>
        public IEnumerable<ISaleRegisterSummary> GetSaleOrderSummary(int? cardId, DateTime? fromDate, DateTime? toDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Unlike the invoice query, this one has no type test and no status filter, so
                // every order matching the card and dates is returned.
                var rows = context.GetTable<PFSaleOrder>()
                    .Join(context.GetTable<PFCard>(), sale => sale.CardId, card => card.RecordID, (sale, card) => new { sale, card })
                    .Where(h => (h.sale.DateOccurred >= fromDate || fromDate == null) &&
                                (h.sale.DateOccurred <= toDate || toDate == null) &&
                                (h.sale.CardId == cardId || cardId == null))
                    .OrderBy(h => h.sale.RecordID)
                    .Select(h => new
                    {
                        h.sale,
                        CustomerName = h.card.IsIndividual ? h.card.Name + " " + h.card.Name2 : h.card.CompanyName
                    })
                    .ToList();

                return rows.Select(h =>
                {
                    // The amounts are used here without a null default. The total is rounded to
                    // cents but the deposits are not, so a total of 110.004 with 40 allocated
                    // gives BalanceDue 110.00 - 40 = 70.00.
                    var total = Math.Round(h.sale.CachedAmount + h.sale.CachedTaxAmount, 2);
                    var applied = h.sale.AllocatedAmount ?? 0;
                    // Orders get no DateClosed and are always marked Open, whatever their balance.
                    return new SaleRegisterSummary(total, Math.Round(h.sale.CachedAmountForeign + h.sale.CachedTaxAmountForeign, 2))
                    {
                        Id = h.sale.RecordID,
                        Uid = h.sale.UID,
                        DateOccurred = h.sale.DateOccurred,
                        EventId = h.sale.Description,
                        ForeignCurrencyId = h.sale.ForeignCurrencyId,
                        ForeignCurrencyCode = h.sale.ForeignCurrencyCode,
                        CustomerPurchaseOrderIdentifier = h.sale.ReferenceForCard,
                        CustomerName = h.CustomerName,
                        AppliedAmount = applied,
                        BalanceDue = total - applied,
                        PromisedDate = h.sale.PromisedDate,
                        CardId = h.sale.CardId,
                        Memo = h.sale.Memo,
                        SaleType = SaleRegisterType.Order,
                        Status = SaleRegisterStatus.Open
                    };
                }).Cast<ISaleRegisterSummary>().ToList();
            }
        }

        /// <summary>
        /// The returns (credit invoices, with a total below zero) of a card that are still open;
        /// a null cardId gives those of every card.
        /// </summary>
        public IEnumerable<ISaleRegisterSummary> GetSaleReturnsSummary(int? cardId)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Returns are sale events of the invoice type. A null amount or tax counts as
                // zero, and the unrounded sum must be negative: amount -100 with tax -10 (total
                // -110) is kept, while a total of 0 is not. The CachedDateClosed test drops closed
                // ones.
                var rows = context.GetTable<PFBusinessEvent>()
                    .Join(context.GetTable<PFCard>(), sale => sale.CardId, card => card.RecordID, (sale, card) => new { sale, card })
                    .Where(h => h.sale.Type == PSaleEvent.PSaleEvent_TypeId &&
                                (h.sale.CardId == cardId || cardId == null) &&
                                h.sale.CachedDateClosed == null &&
                                (h.sale.CachedAmount ?? 0) + (h.sale.CachedTaxAmount ?? 0) < 0)
                    .OrderBy(h => h.sale.RecordID)
                    .Select(h => new
                    {
                        h.sale,
                        CustomerName = h.card.IsIndividual ? h.card.Name + " " + h.card.Name2 : h.card.CompanyName
                    })
                    .ToList();

                // For a return the summary's total and BalanceDue stay negative; a total of -110
                // with nothing applied gives a BalanceDue of -110.
                return rows.Select(h => ToSaleRegisterSummary(h.sale, h.CustomerName, SaleRegisterType.Return)).ToList();
            }
        }

        /// <summary>
        /// A sale in the register: the applied amount counts the payments and the deposits
        /// carried from its order.
        /// </summary>
        private static ISaleRegisterSummary ToSaleRegisterSummary(PFBusinessEvent sale, string customerName, SaleRegisterType saleType)
        {
            // Missing amounts count as zero and the total is rounded to two places with
            // Math.Round's default to-even rule, so 100.005 + 10 gives 110.00.
            var total = Math.Round((sale.CachedAmount ?? 0) + (sale.CachedTaxAmount ?? 0), 2);
            // Applied adds the payments and the order deposits without rounding. With a total of
            // 110, 50 applied and 20 allocated, BalanceDue is 110 - 70 = 40.
            var applied = (sale.AppliedAmount ?? 0) + (sale.AllocatedAmount ?? 0);
            return new SaleRegisterSummary(total, Math.Round((sale.CachedAmountForeign ?? 0) + (sale.CachedTaxAmountForeign ?? 0), 2))
            {
                // Status follows the closing date alone, not the balance, so an invoice with a
                // closing date is Closed even when BalanceDue is not zero.
                Id = sale.RecordID,
                Uid = sale.UID,
                DateOccurred = sale.DateOccurred,
                EventId = sale.Description,
                ForeignCurrencyId = sale.ForeignCurrencyId,
                ForeignCurrencyCode = sale.ForeignCurrencyCode,
                CustomerPurchaseOrderIdentifier = sale.ReferenceForCard,
                CustomerName = customerName,
                AppliedAmount = applied,
                BalanceDue = total - applied,
                DateClosed = sale.CachedDateClosed,
                PromisedDate = sale.PromisedDate,
                CardId = sale.CardId,
                Memo = sale.Memo,
                SaleType = saleType,
                Status = sale.CachedDateClosed == null ? SaleRegisterStatus.Open : SaleRegisterStatus.Closed
            };
        }

        public ISaleDiscountSummary GetSaleEventDiscountById(int id)
        {
            // Null when the invoice has no settled discount.
            return GetSaleDiscounts(null, id, null).FirstOrDefault();
        }

        /// <summary>
        /// Passing only the order id skips the invoice branch of GetSaleDiscounts, and the result
        /// is null when the order has no settle-return lines.
        /// </summary>
        public ISaleDiscountSummary GetSaleOrderDiscountById(int id)
        {
            return GetSaleDiscounts(null, null, id).FirstOrDefault();
        }

        public IEnumerable<ISaleDiscountSummary> GetSaleOpenDiscount(int cardId)
        {
            // Both overloads without a category pass filterByCategory as false, so the categoryId
            // they pass is ignored.
            return GetSaleOpenDiscount(cardId, false, null);
        }

        /// <summary>
        /// The discounts on the invoices and orders of a card that still have something to pay.
        /// With filterByCategory only sales of that category count (a null category means sales
        /// without one).
        /// </summary>
        public IEnumerable<ISaleDiscountSummary> GetSaleOpenDiscount(int cardId, bool filterByCategory, int? categoryId)
        {
            // The filtering happens in memory on the card's whole discount list, after
            // GetSaleDiscounts has loaded it.
            return GetSaleDiscounts(cardId, null, null)
                .Where(d => d.IsOpen && (!filterByCategory || d.CategoryId == categoryId))
                .ToList();
        }

        public IEnumerable<ISaleDiscountSummary> GetSaleClosedDiscount(int cardId)
        {
            return GetSaleClosedDiscount(cardId, false, null);
        }

        /// <summary>
        /// The discounts on the invoices and orders of a card that have nothing left to pay, with
        /// the same category filter as the open ones.
        /// </summary>
        public IEnumerable<ISaleDiscountSummary> GetSaleClosedDiscount(int cardId, bool filterByCategory, int? categoryId)
        {
            // IsOpen comes from GetSaleDiscounts, so an invoice counts as closed once it has a
            // closing date, and an order once its deposits equal its total after rounding to
            // cents.
            return GetSaleDiscounts(cardId, null, null)
                .Where(d => !d.IsOpen && (!filterByCategory || d.CategoryId == categoryId))
                .ToList();
        }

        /// <summary>The discounts settled on an order; null when there are none.</summary>
        public decimal? GetDiscountOrderTotal(int saleOrderId)
        {
            // The single id is passed as a one-element array.
            return GetSaleOrderDiscountAmount(new[] { saleOrderId });
        }

        /// <summary>
        /// One summary for each invoice and each order that settled returns took a discount off,
        /// invoices first, each by id. The filters that are null are off.
        /// </summary>
        private List<SaleDiscountSummary> GetSaleDiscounts(int? cardId, int? saleEventId, int? saleOrderId)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // The line table is queried once per branch, and each branch sends its own query.
                var lines = context.GetTable<PFBusinessEventLine>();
                var result = new List<SaleDiscountSummary>();

                // The two ids choose the branches. Only saleEventId runs the invoice branch, and
                // only saleOrderId runs the order branch. Neither id runs both branches, invoices
                // first. Both ids together run neither branch and return an empty list.
                if (saleOrderId == null)
                {
                    // Only settle-return-to-invoice lines count. The invoice key is cast to int?
                    // to match the nullable SaleEventId, so a line without one joins to nothing.
                    var invoiceDiscounts = lines
                        .Where(l => l.Type == PSettleSaleReturnToSaleEventLine.PSettleSaleReturnToSaleEventLine_TypeId)
                        .Join(context.GetTable<PFBusinessEvent>(), l => l.SaleEventId, sale => (int?)sale.RecordID, (l, sale) => new { l, sale })
                        .Where(h => (h.sale.CardId == cardId || cardId == null) && (h.sale.RecordID == saleEventId || saleEventId == null))
                        .Select(h => new
                        {
                            h.sale.RecordID,
                            h.sale.Description,
                            h.sale.DateOccurred,
                            h.sale.CardId,
                            h.sale.CategoryId,
                            IsOpen = h.sale.CachedDateClosed == null,
                            h.l.Amount,
                            h.l.AmountForeign
                        })
                        .ToList();

                    // The grouping happens in memory after ToList. Every row in a group shares one
                    // sale, so the sale fields come from the first row. Two lines of 5 and 3 on
                    // invoice 12 give one summary with DiscountAmount 8, and a null Amount adds
                    // zero.
                    result.AddRange(invoiceDiscounts
                        .GroupBy(d => d.RecordID)
                        .OrderBy(g => g.Key)
                        .Select(g => new SaleDiscountSummary
                        {
                            Id = g.Key,
                            SaleType = SaleRegisterType.Invoice,
                            EventId = g.First().Description,
                            DateOccurred = g.First().DateOccurred,
                            CardId = g.First().CardId,
                            CategoryId = g.First().CategoryId,
                            IsOpen = g.First().IsOpen,
                            DiscountAmount = g.Sum(d => d.Amount ?? 0),
                            DiscountAmountForeign = g.Sum(d => d.AmountForeign)
                        }));
                }

                if (saleEventId == null)
                {
                    // This branch has the same shape as the invoice branch, with order-settle
                    // lines joined to the order table. The order total and deposits are carried
                    // along to decide IsOpen.
                    var orderDiscounts = lines
                        .Where(l => l.Type == PSettleSaleReturnToSaleOrderLine.PSettleSaleReturnToSaleOrderLine_TypeId)
                        .Join(context.GetTable<PFSaleOrder>(), l => l.SaleOrderId, order => (int?)order.RecordID, (l, order) => new { l, order })
                        .Where(h => (h.order.CardId == cardId || cardId == null) && (h.order.RecordID == saleOrderId || saleOrderId == null))
                        .Select(h => new
                        {
                            h.order.RecordID,
                            h.order.Description,
                            h.order.DateOccurred,
                            h.order.CardId,
                            h.order.CategoryId,
                            Total = h.order.CachedAmount + h.order.CachedTaxAmount,
                            h.order.AllocatedAmount,
                            h.l.Amount,
                            h.l.AmountForeign
                        })
                        .ToList();

                    // Deposits above the total also leave an order open: a total of 110 with 120
                    // allocated gives -10, not zero. A total of 110 with 110 allocated gives 0, so
                    // that order is closed.
                    result.AddRange(orderDiscounts
                        .GroupBy(d => d.RecordID)
                        .OrderBy(g => g.Key)
                        .Select(g => new SaleDiscountSummary
                        {
                            Id = g.Key,
                            SaleType = SaleRegisterType.Order,
                            EventId = g.First().Description,
                            DateOccurred = g.First().DateOccurred,
                            CardId = g.First().CardId,
                            CategoryId = g.First().CategoryId,
                            // An order is open while its deposits do not cover its total.
                            IsOpen = Math.Round(g.First().Total - (g.First().AllocatedAmount ?? 0), 2) != 0,
                            DiscountAmount = g.Sum(d => d.Amount ?? 0),
                            DiscountAmountForeign = g.Sum(d => d.AmountForeign)
                        }));
                }

                return result;
            }
        }
    }
}
