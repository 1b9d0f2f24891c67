/*
 * Builds a list of sale-event item lines dated within a range, each carrying the inventory
 * transactions recorded against its sale event, and caches it in one of two fields picked by
 * isDateBefore. A cache hit returns the stored list at once, so fromDate and toDate take effect
 * only on the first call for each flag value. On a miss, the method queries three tables, pairs
 * the rows in memory and stores the result.
 */
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        internal List<SimpleItemBusinessEvent> GetItemBusinessEventList(IEFFlatPresentationContext dataContext, bool isDateBefore, DateTime fromDate, DateTime toDate)
        {
            // Returns the list cached by an earlier call with the same flag, whatever dates are
            // passed now.
            if (isDateBefore && ItemBusinessEventList_DateBefore != null)
            {
                return ItemBusinessEventList_DateBefore;
            }

            if (!isDateBefore && ItemBusinessEventList_DateAfter != null)
            {
                return ItemBusinessEventList_DateAfter;
            }

            var tSaleEvents = dataContext.GetTable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEvent>();
            var tSaleEventItemLines = dataContext.GetTable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFBusinessEventLine>();

            // The join key casts RecordID to int? so it matches the nullable
            // ParentBusinessEventId, since anonymous key types must agree. It also requires the
            // item-line type id. The date filter includes both ends of the range.
            var saleEventItemLines = tSaleEvents
                .Join(tSaleEventItemLines,
                    sale => new { SaleEventId = (int?)sale.RecordID, Type = VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEventItemLine.PSaleEventItemLine_TypeId },
                    saleLine => new { SaleEventId = saleLine.ParentBusinessEventId, Type = saleLine.Type },
                    (sale, saleLine) => new { sale, saleLine })
                .Where(h => h.sale.Type == VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent.PSaleEvent_TypeId && h.sale.DateOccurred >= fromDate && h.sale.DateOccurred <= toDate)
                .Select(h => new
                {
                    RecordID = h.sale.RecordID,
                    Amount = h.saleLine.Amount,
                    UnitAmount = h.saleLine.UnitAmount,
                    UnitAmountInclusive = h.saleLine.UnitAmountInclusive,
                    UnitCount = h.saleLine.UnitCount,
                    ItemId = h.saleLine.ItemId
                });

            var tInventoryTransactions = dataContext.GetTable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFInventoryTransaction>();
            // Keeps only transactions whose item appears on some matched line. ToList runs the
            // query once, so the in-memory pairing below needs no further database trips.
            var inventoryTransactions = tInventoryTransactions.Where(inventory => saleEventItemLines.Select(x => x.ItemId).Contains(inventory.ItemId)).Select(inventory => new
            {
                BusinessEventId = inventory.BusinessEventId,
                ItemId = inventory.ItemId,
                UnitAmount = inventory.UnitAmount,
                Quantity = inventory.Quantity
            }).ToList();

            // Pairs by business event, not item. Two lines from one sale each receive every
            // transaction of that sale, and a line with none gets an empty list.
            var itemBusinessEvents = saleEventItemLines.ToList()
               .Select(seil => new
               {
                   seil,
                   its = inventoryTransactions.Where(inventory => inventory.BusinessEventId == seil.RecordID)
                       .Select(inventory => new SimpleItemBusinessEvent.InventoryTransaction(inventory.BusinessEventId, inventory.ItemId, inventory.UnitAmount, inventory.Quantity))
                       .ToList()
               })
               .Select(a => new SimpleItemBusinessEvent(a.seil.RecordID, a.seil.Amount, a.seil.UnitAmount, a.seil.UnitAmountInclusive, a.seil.UnitCount, a.seil.ItemId)
               {
                   InventoryTransactions = a.its
               }).ToList();

            // Stores the fresh list in the field for this flag, so later calls with the same flag
            // skip the queries.
            if (isDateBefore)
            {
                ItemBusinessEventList_DateBefore = itemBusinessEvents;
                return ItemBusinessEventList_DateBefore;
            }
            else
            {
                ItemBusinessEventList_DateAfter = itemBusinessEvents;
                return ItemBusinessEventList_DateAfter;
            }
        }
    }
}
