/*
 * Builds stock alerts for items whose available quantity is below their minimum restock level.
 * Each alert carries on-hand, committed and on-order figures, supplier details and a recommended
 * reorder quantity. Order, commitment and pool totals are loaded into dictionaries first. The item
 * query then switches to memory so those lookups and the supplier-name helper can run per item.
 */
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationInventoryReportsRepository
    {
        /// <summary>
        /// With includeInActiveItems true every item is kept; with false only items whose
        /// IsInactive is false are kept.
        /// </summary>
        private IEnumerable<IStockAlertList> GetStockAlertData(bool includeInActiveItems)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // The totals are built before the item query, so each item only needs a dictionary
                // lookup.
                var numOnOrder = GetOnOrderQuantity(dataContext);

                var numCommitted = GetCommittedQuantity(dataContext);

                var soldItems = dataContext.GetStockAlertItems()
                    .Where(item => includeInActiveItems || item.IsInactive == false);

                var poolItem = GetInventoryPoolQuantity(dataContext);

                // Each Select wraps the previous object as a and adds one value, so deeper fields
                // are reached through chains like a.a.a.a.item. An item missing from a dictionary
                // gets 0, or the empty pool. Available is non-received pool stock, plus on-order
                // buying units times items per buying unit, minus committed selling units times
                // items per selling unit: 10 + 2×12 − 3×1 = 31. With a restock level of 50, the
                // reorder quantity is ceil((50 − 31) / 12) = 2 buying units, and only items below
                // their restock level pass the Where.
                var list = soldItems
                    .Select(item => new
                    {
                        item.Id,
                        item.ItemName,
                        item.IsOrdered,
                        item.IsBuild,
                        item.SupplierId,
                        item.Card,
                        item.MinRestockLevel,
                        item.NumberOfItemsPerBuyingUnit,
                        item.BuyingUnitOfMeasure,
                        item.DefaultReorderQuantity,
                        item.ItemNumber,
                        item.NumberOfItemsPerSellingUnit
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
                        available = a.nonReceived +
                        (a.a.a.a.onOrderQuantity * a.a.a.a.item.NumberOfItemsPerBuyingUnit) -
                        (a.a.a.committedQuantity * a.a.a.a.item.NumberOfItemsPerSellingUnit)
                    })
                    .Select(a => new
                    {
                        a,
                        reorderQuantity = System.Math.Ceiling((a.a.a.a.a.item.MinRestockLevel - a.available) / a.a.a.a.a.item.NumberOfItemsPerBuyingUnit)
                    })
                    .Select(a => new
                    {
                        a,
                        received = a.a.a.a.inventoryPool.Received
                    })
                    .Where(a => a.a.a.available < a.a.a.a.a.a.a.item.MinRestockLevel)
                    .Select
                    (a => new StockAlertList
                    {
                        Id = a.a.a.a.a.a.a.item.Id,
                        Name = a.a.a.a.a.a.a.item.ItemName,
                        IsOrder = a.a.a.a.a.a.a.item.IsOrdered,
                        IsBuild = a.a.a.a.a.a.a.item.IsBuild,
                        OnHand = Convert.ToDouble(a.received + a.a.a.a.nonReceived),
                        Committed = (a.a.a.a.a.a.committedQuantity * a.a.a.a.a.a.a.item.NumberOfItemsPerSellingUnit),
                        RestockLevel = Convert.ToDouble(a.a.a.a.a.a.a.item.MinRestockLevel),
                        OnOrder = (a.a.a.a.a.a.a.onOrderQuantity * a.a.a.a.a.a.a.item.NumberOfItemsPerBuyingUnit - a.received),
                        SupplierId = a.a.a.a.a.a.a.item.SupplierId,
                        SupplierName = GetSupplerName(a.a.a.a.a.a.a.item.Card),
                        BuyingUnitOfMeasure = a.a.a.a.a.a.a.item.BuyingUnitOfMeasure,
                        DefaultReorderQuantity = a.a.a.a.a.a.a.item.DefaultReorderQuantity,
                        ItemNumber = a.a.a.a.a.a.a.item.ItemNumber,
                        NumberOfItemsPerBuyingUnit = a.a.a.a.a.a.a.item.NumberOfItemsPerBuyingUnit,
                        Available = a.a.a.available,
                        UnitOfMeasure = $"{a.a.a.a.a.a.a.item.BuyingUnitOfMeasure}{$" ({Math.Round(a.a.a.a.a.a.a.item.NumberOfItemsPerBuyingUnit),0})"}",
                        RecommendedReorderQuantity = a.a.reorderQuantity >= Convert.ToDecimal(a.a.a.a.a.a.a.item.DefaultReorderQuantity) ? a.a.reorderQuantity : Convert.ToDecimal(a.a.a.a.a.a.a.item.DefaultReorderQuantity)

                    });

                // Runs the deferred query while the context is still open. OnHand adds received to
                // non-received stock, OnOrder subtracts received stock from the ordered items, and
                // RecommendedReorderQuantity takes the larger of the computed and default
                // quantities, so 2 against a default of 5 gives 5. UnitOfMeasure reads like "Box
                // (12)", using the rounded number of items per buying unit.
                return list.ToList();
            }
        }
    }
}
