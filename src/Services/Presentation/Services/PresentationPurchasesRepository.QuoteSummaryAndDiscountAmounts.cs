/*
 * Builds read-only purchase register summaries and discount figures for a partial repository
 * class. The quote query joins purchase quotes to their cards and shapes each row as an open
 * register entry. The combined method runs that query alongside the order query in one data
 * context and materialises both before merging. The single-id discount lookups and the four
 * discount-amount methods delegate to shared helpers, choosing the settle line type for events or
 * orders and a flag for foreign currency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        /// <summary>
        /// A null filter places no restriction, so passing all nulls returns every quote. Each
        /// total adds tax and rounds to two places: 100.456 plus 10.05 is 110.506, which becomes
        /// 110.51. Balance due and applied amount are zero, there is no closed date, and the status
        /// is always Open.
        /// </summary>
        private static IQueryable<PurchaseRegisterSummary> GetPurchaseQuoteSummaryQuery(IEFPresentationContext dataContext, int? cardId, DateTime? fromDate, DateTime? toDate)
        {
            var purchaseQuotes = dataContext.GetTable<PPurchaseQuote>();
            var cards = dataContext.GetTable<PCard>();

            var query = purchaseQuotes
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
                    BalanceDue = 0,
                    AppliedAmount = 0,
                    DateClosed = null,
                    PromisedDate = h.purchase.PromisedDate,
                    CardId = h.purchase.CardId,
                    Memo = h.purchase.Memo,
                    PurchaseType = PurchaseRegisterType.PurchaseQuote,
                    Status = PurchaseRegisterStatus.Open
                });

            return query;
        }

        public IEnumerable<IPurchaseRegisterSummary> GetPurchaseOrderAndQuoteSummary(int? cardId, DateTime? fromDate, DateTime? toDate)
        {
            using (var dataContext = CreateEfDataContext())
            {
                // Both queries are run with ToList so the rows are loaded before the context is
                // disposed at the end of the using block.
                var purchaseOrders = GetPurchaseOrderSummaryQuery(dataContext, cardId, fromDate, toDate).ToList();
                var purchaseQuotes = GetPurchaseQuoteSummaryQuery(dataContext, cardId, fromDate, toDate).ToList();

                // Union drops duplicates as judged by the summary type's equality. Sorting by Id
                // interleaves orders and quotes.
                return purchaseOrders.Union(purchaseQuotes).OrderBy(x => x.Id).ToList();
            }
        }

        public IPurchaseDiscountSummary GetPurchaseEventDiscountById(int id)
        {
            // Wraps the id in a one-element list and returns null when no summary comes back.
            return GetPurchaseEventDiscountByIds(new List<int?> { id }).FirstOrDefault();
        }

        public IPurchaseDiscountSummary GetPurchaseOrderDiscountById(int id)
        {
            return GetPurchaseOrderDiscountByIds(new List<int?> { id }).FirstOrDefault();
        }

        public IBuildOrBuySummary GetBuildOrBuySummary(int itemId, int locationId, decimal quantity)
        {
            // Built straight from the arguments, without opening a data context.
            return new BuildOrBuySummary(itemId, locationId, quantity);
        }

        public decimal? GetPurchaseEventDiscountAmount(IEnumerable<int> purchaseEventIds)
        {
            // The second argument asks the helper for foreign-currency amounts when true.
            return GetPurchaseEventDiscountHelper<PSettlePurchaseReturnToPurchaseEventLine>(purchaseEventIds, false);
        }

        public decimal? GetPurchaseEventDiscountAmountForeign(IEnumerable<int> purchaseEventIds)
        {
            return GetPurchaseEventDiscountHelper<PSettlePurchaseReturnToPurchaseEventLine>(purchaseEventIds, true);
        }

        public decimal? GetPurchaseOrderDiscountAmount(IEnumerable<int> purchaseOrderIds)
        {
            return GetPurchaseEventDiscountHelper<PSettlePurchaseReturnToPurchaseOrderLine>(purchaseOrderIds, false);
        }

        public decimal? GetPurchaseOrderDiscountAmountForeign(IEnumerable<int> purchaseOrderIds)
        {
            return GetPurchaseEventDiscountHelper<PSettlePurchaseReturnToPurchaseOrderLine>(purchaseOrderIds, true);
        }
    }
}
