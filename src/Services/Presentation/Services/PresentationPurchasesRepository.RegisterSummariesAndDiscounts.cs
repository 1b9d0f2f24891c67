using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core.Enums;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        /// <summary>
        /// The bills of the register, oldest id first. A null cardId, fromDate or toDate turns that
        /// filter off; both dates are inclusive. A bill is closed once it has a closing date; Open
        /// and Closed keep only those, All keeps both.
        /// </summary>
        public IEnumerable<IPurchaseRegisterSummary> GetPurchaseInvoiceSummary(int? cardId, DateTime? fromDate, DateTime? toDate, InvoiceStatus status)
        {
            using (var context = CreateEfFlatDataContext())
            {
                var rows = context.GetTable<PFBusinessEvent>()
                    .Join(context.GetTable<PFCard>(), purchase => purchase.CardId, card => card.RecordID, (purchase, card) => new { purchase, card })
                    .Where(h => h.purchase.Type == PPurchaseEvent.PPurchaseEvent_TypeId &&
                                (h.purchase.DateOccurred >= fromDate || fromDate == null) &&
                                (h.purchase.DateOccurred <= toDate || toDate == null) &&
                                (h.purchase.CardId == cardId || cardId == null) &&
                                (status == InvoiceStatus.All ||
                                 (status == InvoiceStatus.Open && h.purchase.CachedDateClosed == null) ||
                                 (status == InvoiceStatus.Closed && h.purchase.CachedDateClosed != null)))
                    .OrderBy(h => h.purchase.RecordID)
                    .Select(h => new
                    {
                        h.purchase,
                        SupplierName = h.card.IsIndividual ? h.card.Name2 + " " + h.card.Name : h.card.CompanyName
                    })
                    .ToList();

                return rows.Select(h => ToPurchaseRegisterSummary(h.purchase, h.SupplierName, PurchaseRegisterType.PurchaseInvoice)).ToList();
            }
        }

        /// <summary>
        /// The returns (debit bills, with a total below zero) of a card that are still open; a
        /// null cardId gives those of every card.
        /// </summary>
        public IEnumerable<IPurchaseRegisterSummary> GetPurchaseReturnsSummary(int? cardId)
        {
            using (var context = CreateEfFlatDataContext())
            {
                var rows = context.GetTable<PFBusinessEvent>()
                    .Join(context.GetTable<PFCard>(), purchase => purchase.CardId, card => card.RecordID, (purchase, card) => new { purchase, card })
                    .Where(h => h.purchase.Type == PPurchaseEvent.PPurchaseEvent_TypeId &&
                                (h.purchase.CardId == cardId || cardId == null) &&
                                h.purchase.CachedDateClosed == null &&
                                (h.purchase.CachedAmount ?? 0) + (h.purchase.CachedTaxAmount ?? 0) < 0)
                    .OrderBy(h => h.purchase.RecordID)
                    .Select(h => new
                    {
                        h.purchase,
                        SupplierName = h.card.IsIndividual ? h.card.Name2 + " " + h.card.Name : h.card.CompanyName
                    })
                    .ToList();

                return rows.Select(h => ToPurchaseRegisterSummary(h.purchase, h.SupplierName, PurchaseRegisterType.PurchaseReturn)).ToList();
            }
        }

        /// <summary>A bill in the register: the applied amount counts the payments and the deposits carried from its order.</summary>
        private static IPurchaseRegisterSummary ToPurchaseRegisterSummary(PFBusinessEvent purchase, string supplierName, PurchaseRegisterType purchaseType)
        {
            var total = Math.Round((purchase.CachedAmount ?? 0) + (purchase.CachedTaxAmount ?? 0), 2);
            var applied = (purchase.AppliedAmount ?? 0) + (purchase.AllocatedAmount ?? 0);
            return new PurchaseRegisterSummary(total, Math.Round((purchase.CachedAmountForeign ?? 0) + (purchase.CachedTaxAmountForeign ?? 0), 2))
            {
                Id = purchase.RecordID,
                Uid = purchase.UID,
                DateOccurred = purchase.DateOccurred,
                EventId = purchase.Description,
                ForeignCurrencyId = purchase.ForeignCurrencyId,
                ForeignCurrencyCode = purchase.ForeignCurrencyCode,
                CustomerPurchaseOrderIdentifier = purchase.ReferenceForCard,
                SupplierName = supplierName,
                AppliedAmount = applied,
                BalanceDue = total - applied,
                DateClosed = purchase.CachedDateClosed,
                PromisedDate = purchase.PromisedDate,
                CardId = purchase.CardId,
                Memo = purchase.Memo,
                PurchaseType = purchaseType,
                Status = purchase.CachedDateClosed == null ? PurchaseRegisterStatus.Open : PurchaseRegisterStatus.Closed
            };
        }

        /// <summary>
        /// The orders of the register as a query: the deposits paid on an order are its applied
        /// amount. The filters work as for quotes.
        /// </summary>
        private static IQueryable<PurchaseRegisterSummary> GetPurchaseOrderSummaryQuery(IEFPresentationContext dataContext, int? cardId, DateTime? fromDate, DateTime? toDate)
        {
            var purchaseOrders = dataContext.GetTable<PPurchaseOrder>();
            var cards = dataContext.GetTable<PCard>();

            return purchaseOrders
                .Join(cards, purchase => purchase.CardId, card => card.RecordID, (purchase, card) => new { purchase, card })
                .Where(h => (h.purchase.DateOccurred >= fromDate || fromDate == null) &&
                            (h.purchase.DateOccurred <= toDate || toDate == null) &&
                            (h.purchase.CardId == cardId || cardId == null))
                .Select(h => new PurchaseRegisterSummary(
                    Math.Round(h.purchase.CachedAmount + h.purchase.CachedTaxAmount, 2),
                    Math.Round(h.purchase.CachedAmountForeign + h.purchase.CachedTaxAmountForeign, 2))
                {
                    Id = h.purchase.RecordID,
                    Uid = h.purchase.UID,
                    DateOccurred = h.purchase.DateOccurred,
                    EventId = h.purchase.Description,
                    CustomerPurchaseOrderIdentifier = h.purchase.ReferenceForCard,
                    ForeignCurrencyId = h.purchase.ForeignCurrencyId,
                    ForeignCurrencyCode = h.purchase.ForeignCurrencyCode,
                    SupplierName = h.card.IsIndividual ? h.card.Name2 + " " + h.card.Name : h.card.CompanyName,
                    AppliedAmount = h.purchase.AllocatedAmount,
                    BalanceDue = Math.Round(h.purchase.CachedAmount + h.purchase.CachedTaxAmount, 2) - h.purchase.AllocatedAmount,
                    DateClosed = null,
                    PromisedDate = h.purchase.PromisedDate,
                    CardId = h.purchase.CardId,
                    Memo = h.purchase.Memo,
                    PurchaseType = PurchaseRegisterType.PurchaseOrder,
                    Status = h.purchase.Status == PStatus.Open ? PurchaseRegisterStatus.Open : PurchaseRegisterStatus.Closed
                });
        }

        /// <summary>
        /// What is still to be paid on each open bill of the card that has a total above zero:
        /// the total with tax, rounded to 2 places, less what was applied to it. A null cardId
        /// matches bills without a card only.
        /// </summary>
        private static IEnumerable<decimal> GetPurchaseEventAmountDue(IEFPresentationContext dataContext, int? cardId)
        {
            IQueryable<PBusinessEvent> events = dataContext.GetTable<PBusinessEvent>();
            return events.OfType<PPurchaseEvent>()
                .Where(purchase => purchase.CardId == cardId && purchase.CachedDateClosed == null &&
                                   purchase.CachedAmount + purchase.CachedTaxAmount > 0)
                .Select(purchase => new { purchase.CachedAmount, purchase.CachedTaxAmount, purchase.AppliedAmount })
                .ToList()
                .Select(p => Math.Round(p.CachedAmount + p.CachedTaxAmount, 2) - p.AppliedAmount)
                .ToList();
        }

        /// <summary>
        /// What is still open on each return (bill with a total below zero) of the card, as a
        /// negative amount: the total with tax, rounded to 2 places, less what was applied to it.
        /// </summary>
        private static IEnumerable<decimal> GetPuchaseReturnsAmountQuery(IEFPresentationContext dataContext, int? cardId)
        {
            IQueryable<PBusinessEvent> events = dataContext.GetTable<PBusinessEvent>();
            return events.OfType<PPurchaseEvent>()
                .Where(purchase => purchase.CardId == cardId && purchase.CachedDateClosed == null &&
                                   purchase.CachedAmount + purchase.CachedTaxAmount < 0)
                .Select(purchase => new { purchase.CachedAmount, purchase.CachedTaxAmount, purchase.AppliedAmount })
                .ToList()
                .Select(p => Math.Round(p.CachedAmount + p.CachedTaxAmount, 2) - p.AppliedAmount)
                .ToList();
        }

        /// <summary>
        /// The bills of a card (of every card when cardId is null), oldest first; closed bills
        /// only when includeClosedLines is set.
        /// </summary>
        public IEnumerable<IBaseBusinessEventSummary> GetEventSummariesForPurchases(int? cardId, bool includeClosedLines)
        {
            using (var context = CreateEfFlatDataContext())
            {
                return context.GetTable<PFBusinessEvent>()
                    .Where(e => e.Type == PPurchaseEvent.PPurchaseEvent_TypeId &&
                                (e.CardId == cardId || cardId == null) &&
                                (includeClosedLines || e.CachedDateClosed == null))
                    .OrderBy(e => e.DateOccurred).ThenBy(e => e.RecordID)
                    .Select(e => new { e.RecordID, e.Type, e.DateOccurred, e.Description, e.Memo, e.IsEditable, e.IsDeletable, e.ReversalBusinessEventId })
                    .ToList()
                    .Select(e => (IBaseBusinessEventSummary)new BaseBusinessEventSummary
                    {
                        Id = e.RecordID,
                        Type = e.Type,
                        BusinessDomainType = BusinessEventMappings.GetType((BusinessEventDbTypeNumber)e.Type),
                        DateOccurred = e.DateOccurred,
                        Description = e.Description,
                        Memo = e.Memo,
                        IsEditable = e.IsEditable,
                        IsDeletable = e.IsDeletable,
                        ReversalBusinessEventId = e.ReversalBusinessEventId
                    })
                    .ToList();
            }
        }

        #region Discounts

        /// <summary>The discount summaries of the given bills; null ids are left out.</summary>
        public IEnumerable<IPurchaseDiscountSummary> GetPurchaseEventDiscountByIds(IEnumerable<int?> ids)
        {
            var wanted = ids.Where(id => id != null).Select(id => id.Value).ToList();
            return GetPurchaseDiscounts(null, wanted, new List<int>()).ToList();
        }

        /// <summary>The discount summaries of the given orders; null ids are left out.</summary>
        public IEnumerable<IPurchaseDiscountSummary> GetPurchaseOrderDiscountByIds(IEnumerable<int?> ids)
        {
            var wanted = ids.Where(id => id != null).Select(id => id.Value).ToList();
            return GetPurchaseDiscounts(null, new List<int>(), wanted).ToList();
        }

        /// <summary>
        /// The discounts on the bills (not the orders) of a card that still have something to
        /// pay. With filterByCategory only bills of that category count (a null category means
        /// bills without one).
        /// </summary>
        public IEnumerable<IPurchaseDiscountSummary> GetPurchaseOpenDiscountEvents(int cardId, bool filterByCategory, int? categoryId)
        {
            return GetPurchaseDiscounts(cardId, null, new List<int>())
                .Where(d => d.IsOpen && (!filterByCategory || d.CategoryId == categoryId))
                .ToList();
        }

        /// <summary>
        /// The discounts on the bills and orders of a card that still have something to pay, with
        /// the same category filter as GetPurchaseOpenDiscountEvents.
        /// </summary>
        public IEnumerable<IPurchaseDiscountSummary> GetPurchaseOpenDiscount(int cardId, bool filterByCategory, int? categoryId)
        {
            return GetPurchaseDiscounts(cardId, null, null)
                .Where(d => d.IsOpen && (!filterByCategory || d.CategoryId == categoryId))
                .ToList();
        }

        /// <summary>
        /// The discounts on the bills and orders of a card that have nothing left to pay, with the
        /// same category filter as the open ones.
        /// </summary>
        public IEnumerable<IPurchaseDiscountSummary> GetPurchaseClosedDiscount(int cardId, bool filterByCategory, int? categoryId)
        {
            return GetPurchaseDiscounts(cardId, null, null)
                .Where(d => !d.IsOpen && (!filterByCategory || d.CategoryId == categoryId))
                .ToList();
        }

        /// <summary>The discounts settled on an order; null when there are none.</summary>
        public decimal? GetDiscountOrderTotal(int purchaseOrderId)
        {
            return GetPurchaseOrderDiscountAmount(new[] { purchaseOrderId });
        }

        /// <summary>
        /// One summary for each bill and each order that settled returns took a discount off,
        /// bills first, each by id. A null card or id list is no filter; an empty id list leaves
        /// that kind out.
        /// </summary>
        private List<PurchaseDiscountSummary> GetPurchaseDiscounts(int? cardId, List<int> purchaseEventIds, List<int> purchaseOrderIds)
        {
            using (var context = CreateEfFlatDataContext())
            {
                var lines = context.GetTable<PFBusinessEventLine>();
                var result = new List<PurchaseDiscountSummary>();

                if (purchaseEventIds == null || purchaseEventIds.Count > 0)
                {
                    var billDiscounts = lines
                        .Where(l => l.Type == PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId)
                        .Join(context.GetTable<PFBusinessEvent>(), l => l.PurchaseEventId, purchase => (int?)purchase.RecordID, (l, purchase) => new { l, purchase })
                        .Where(h => (h.purchase.CardId == cardId || cardId == null) &&
                                    (purchaseEventIds == null || purchaseEventIds.Contains(h.purchase.RecordID)))
                        .Select(h => new
                        {
                            h.purchase.RecordID,
                            h.purchase.Description,
                            h.purchase.DateOccurred,
                            h.purchase.CardId,
                            h.purchase.CategoryId,
                            IsOpen = h.purchase.CachedDateClosed == null,
                            h.l.Amount,
                            h.l.AmountForeign
                        })
                        .ToList();

                    result.AddRange(billDiscounts
                        .GroupBy(d => d.RecordID)
                        .OrderBy(g => g.Key)
                        .Select(g => new PurchaseDiscountSummary
                        {
                            Id = g.Key,
                            PurchaseType = PurchaseRegisterType.PurchaseInvoice,
                            EventId = g.First().Description,
                            DateOccurred = g.First().DateOccurred,
                            CardId = g.First().CardId,
                            CategoryId = g.First().CategoryId,
                            IsOpen = g.First().IsOpen,
                            DiscountAmount = g.Sum(d => d.Amount ?? 0),
                            DiscountAmountForeign = g.Sum(d => d.AmountForeign)
                        }));
                }

                if (purchaseOrderIds == null || purchaseOrderIds.Count > 0)
                {
                    var orderDiscounts = lines
                        .Where(l => l.Type == PSettlePurchaseReturnToPurchaseOrderLine.PSettlePurchaseReturnToPurchaseOrderLine_TypeId)
                        .Join(context.GetTable<PFPurchaseOrder>(), l => l.PurchaseOrderId, order => (int?)order.RecordID, (l, order) => new { l, order })
                        .Where(h => (h.order.CardId == cardId || cardId == null) &&
                                    (purchaseOrderIds == null || purchaseOrderIds.Contains(h.order.RecordID)))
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

                    result.AddRange(orderDiscounts
                        .GroupBy(d => d.RecordID)
                        .OrderBy(g => g.Key)
                        .Select(g => new PurchaseDiscountSummary
                        {
                            Id = g.Key,
                            PurchaseType = PurchaseRegisterType.PurchaseOrder,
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

        #endregion
    }
}
