/*
 * Produces to-do-list stock alerts for active items whose available quantity is below their
 * minimum restock level. Each alert carries an item summary, supplier name, notes, address and
 * terms. It uses the same dictionaries and availability formula as the stock-alert report but
 * computes no reorder quantity.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationInventoryReportsRepository
    {
        public IList<IRptToDoListStockAlert> GetToDOStockAlertData(CancellationToken token)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Per-item totals are loaded up front as dictionaries keyed by item id.
                var numOnOrder = GetOnOrderQuantity(dataContext);

                var numCommitted = GetCommittedQuantity(dataContext);

                var poolItem = GetInventoryPoolQuantity(dataContext);

                // Only active items are kept. Summary and address are cast to the report types
                // inside the query, then AsEnumerable moves the dictionary lookups into memory.
                // Each Select nests the previous object as a, so a.a.a.a.a.item reaches the item.
                // The Where repeats the availability formula inline: 5 non-received + 1×10 on
                // order − 2×1 committed = 13, which is below a restock level of 20, so the item is
                // kept.
                var soldItems = dataContext.GetStockAlertItems()
                    .Where(item => item.IsInactive == false)
                    .Select(item =>
                        new
                        {
                            item.Id,
                            ItemSummary = item.ItemSummary as RptItemSummary,
                            item.MinRestockLevel,
                            item.NumberOfItemsPerBuyingUnit,
                            item.SupplierName,
                            item.Notes,
                            Address = item.Address as RptAddresses,
                            item.Terms,
                            item.NumberOfItemsPerSellingUnit,
                        })
                    .AsEnumerable()
                    .Select(item => new
                    {
                        item,
                        onOrderQuantity = numOnOrder.GetValueElseDefault(item.Id)
                    })
                    .Select(a => new
                    {
                        a,
                        committedQuantity = numCommitted.GetValueElseDefault(a.item.Id)
                    })
                    .Select(a => new
                    {
                        a,
                        inventoryPool = poolItem.GetValueOr(a.a.item.Id, InventoryPoolQuantity.Empty)
                    })
                    .Select(a => new
                    {
                        a,
                        nonReceived = a.inventoryPool.NonReceived
                    })
                    .Select(a => new
                    {
                        a,
                        received = a.a.inventoryPool.Received
                    })
                    .Where(a =>
                        ((a.a.nonReceived + (a.a.a.a.a.onOrderQuantity * a.a.a.a.a.item.NumberOfItemsPerBuyingUnit)) -
                         (a.a.a.a.committedQuantity * a.a.a.a.a.item.NumberOfItemsPerSellingUnit)) < a.a.a.a.a.item.MinRestockLevel)
                    .Select(
                        a =>
                        new RptToDoListStockAlert
                        {
                            Id = a.a.a.a.a.item.Id,
                            ItemSummary = (IRptItemSummary)a.a.a.a.a.item.ItemSummary,
                            OnHand = Convert.ToDouble(a.a.nonReceived + a.received),
                            OnOrder = (a.a.a.a.a.onOrderQuantity * a.a.a.a.a.item.NumberOfItemsPerBuyingUnit - a.received),
                            Committed = (a.a.a.a.committedQuantity * a.a.a.a.a.item.NumberOfItemsPerSellingUnit),
                            SupplierName = a.a.a.a.a.item.SupplierName,
                            Notes = a.a.a.a.a.item.Notes,
                            Address = a.a.a.a.a.item.Address as IRptAddresses,
                            Terms = a.a.a.a.a.item.Terms
                        });
                // Materializes the list as the interface type before the context is disposed.
                // OnHand is received plus non-received stock, and OnOrder is the ordered items
                // minus received stock.
                return soldItems.ToList<IRptToDoListStockAlert>();
            }
        }
    }
}
