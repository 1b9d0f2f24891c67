/*
 * Reads inventory data for item lists, the item register, price and count screens, auto-build and
 * move screens, and single on-hand figures. Each method opens its own data context, runs one or a
 * few queries against it, materialises the rows before the context is disposed, then finishes the
 * shaping and sorting in memory. The item list is plain SQL: a base query picked by item type,
 * with a dynamic filter and an ORDER BY appended. The register and the "last selected date"
 * methods share one date rule: the start day counts in full, and the end bound is midnight after
 * the end day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.Presentation.Reporting;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// The item lists, the item register and the quantities of items as at a date.
    /// </summary>
    public partial class PresentationInventoryRepository
    {
        /// <summary>
        /// The items of the kind asked for (all, sold, bought, inventoried, or bought and
        /// inventoried), narrowed by the description, primary supplier and supplier item number
        /// that are given (each a part of the text, in any case), ordered by item number.
        /// </summary>
        public IEnumerable<IItemSummary> GetItemList2(ItemType itemType, string itemDescription, string primarySupplier, string supplierItemNo)
        {
            // The base query text comes from the query set for the company file's connection; the
            // same connection also goes to the filter builder below.
            var query = SqlQueries.Init(CompanyFile.Connection);
            string sql;
            // Each listed item type has its own base query; any other value, including the one for
            // all items, falls to the query of every item.
            switch (itemType)
            {
                case ItemType.Sold:
                    sql = query.InventoryRepository_ItemSummary_Sold;
                    break;
                case ItemType.Purchased:
                    sql = query.InventoryRepository_ItemSummary_Purchased;
                    break;
                case ItemType.Inventoried:
                    sql = query.InventoryRepository_ItemSummary_Inventoried;
                    break;
                case ItemType.PurchasedAndInventoried:
                    sql = query.InventoryRepository_ItemSummary_PurchasedAndInventoried;
                    break;
                default:
                    sql = query.InventoryRepository_ItemSummary_All;
                    break;
            }

            // Each base query ends in its WHERE clause; the filter adds its conditions with AND.
            sql = sql.TrimEnd().TrimEnd(';') + BuildGetItemListDynamicWhere(itemDescription, primarySupplier, supplierItemNo, CompanyFile.Connection)
                + " ORDER BY \"ItemNumber\", \"Id\"";

            // ToList runs the query inside the using block, so the rows are read before the data
            // context is disposed.
            using (var dataContext = CreateEFDataContext())
            {
                return dataContext.ExecuteQuery<ItemSummary>(sql).Cast<IItemSummary>().ToList();
            }
        }

        /// <summary>
        /// The movements of one item (of every item when itemId is null) dated from fromDate to
        /// toDate (both days in full), in date order, each with the quantity and value on hand after
        /// it; the running totals start from what was on hand before fromDate.
        /// </summary>
        public IEnumerable<IItemRegisterSummary> GetItemRegisterItemList(DateTime fromDate, DateTime toDate, int? itemId)
        {
            // fromDay is inclusive and toDay is exclusive, so both end days count in full. For
            // example, toDate of 10 March at 15:30 gives toDay of 11 March 00:00, and a movement
            // at 23:59 on 10 March is still included.
            var fromDay = fromDate.Date;
            var toDay = toDate.Date.AddDays(1);
            using (var dataContext = CreateEFDataContext())
            {
                // With itemId null the first test is true for every row, so all items are taken.
                // This query is only composed here; the opening and the period queries below each
                // run their own copy of it.
                var transactions = dataContext.GetTable<PInventoryTransaction>()
                    .Where(t => itemId == null || t.ItemId == itemId.Value);

                // Opening figures per item come from every movement before fromDay: the quantity
                // sum and the sum of quantity times unit amount. For example, +10 and −4 at 2.00
                // give Quantity 6 and Value 12. An item with no earlier movement has no entry.
                var opening = transactions
                    .Where(t => t.TransactionDate < fromDay)
                    .GroupBy(t => t.ItemId)
                    .Select(g => new
                    {
                        ItemId = g.Key,
                        Quantity = g.Sum(t => t.Quantity),
                        Value = g.Sum(t => (decimal)t.Quantity * t.UnitAmount)
                    })
                    .ToDictionary(x => x.ItemId);

                // The sort runs in memory after ToList, by item number, then item id, then date,
                // then record id. Because of it, the rows of each item are contiguous and same-day
                // movements keep a fixed order. The running totals below rely on this: if the rows
                // of one item were split, its totals would restart from the opening value partway
                // through.
                var rows = transactions
                    .Where(t => t.TransactionDate >= fromDay && t.TransactionDate < toDay)
                    .Select(t => new
                    {
                        t.RecordID,
                        t.ItemId,
                        t.Item.ItemNumber,
                        t.Item.ItemName,
                        t.TransactionDate,
                        t.TransactionIdentifier,
                        t.Type,
                        t.BusinessEventId,
                        t.Memo,
                        t.Quantity,
                        t.UnitAmount
                    })
                    .ToList()
                    .OrderBy(t => t.ItemNumber)
                    .ThenBy(t => t.ItemId)
                    .ThenBy(t => t.TransactionDate)
                    .ThenBy(t => t.RecordID);

                var result = new List<IItemRegisterSummary>();
                // Together with the result.Count == 0 test below, the first row always resets the
                // totals, even when its item id happens to be 0.
                int currentItemId = 0;
                double quantityOnHand = 0;
                decimal valueOnHand = 0;
                foreach (var row in rows)
                {
                    // When a new item starts, the running quantity and value go back to that
                    // item's opening figures, not to the previous item's closing totals.
                    if (result.Count == 0 || row.ItemId != currentItemId)
                    {
                        currentItemId = row.ItemId;
                        // An item without an opening entry starts from zero quantity and zero
                        // value.
                        var start = opening.TryGetValue(row.ItemId, out var before) ? before : null;
                        quantityOnHand = start?.Quantity ?? 0;
                        valueOnHand = start?.Value ?? 0;
                    }

                    // Continuing the example, an opening of 6 and 12 followed by a row of +5 at
                    // 3.00 gives an amount of 15, a quantity on hand of 11 and a value on hand of
                    // 27.
                    var amount = (decimal)row.Quantity * row.UnitAmount;
                    quantityOnHand += row.Quantity;
                    valueOnHand += amount;

                    // The journal and the source type are looked up by line type. A type missing
                    // from a map gives an empty journal or a null source type, rather than an
                    // exception.
                    var lineType = (BusinessEventLineTypes)row.Type;
                    result.Add(new ItemRegisterSummary
                    {
                        Id = row.RecordID,
                        ItemId = row.ItemId,
                        ItemNumber = row.ItemNumber,
                        ItemName = row.ItemName,
                        TransactionDate = row.TransactionDate,
                        TransactionIdentifier = row.TransactionIdentifier,
                        SourceJournal = ReportInventoryHelper.ItemRegisterSourceTypeMap.TryGetValue(lineType, out string journal) ? journal : string.Empty,
                        SourceType = ReportInventoryHelper.InventorySourceTypeMap.TryGetValue(lineType, out InventorySourceType sourceType) ? sourceType : (InventorySourceType?)null,
                        BusinessEventId = row.BusinessEventId,
                        Memo = row.Memo,
                        Quantity = row.Quantity,
                        UnitAmount = row.UnitAmount,
                        Amount = amount,
                        QuantityOnHand = quantityOnHand,
                        ValueOnHand = valueOnHand
                    });
                }

                return result;
            }
        }

        /// <summary>
        /// The quantity of the item on hand at the end of toDate: the sum of its movements up to and
        /// including that day.
        /// </summary>
        public double GetOnHandOfLastSelectedDate(DateTime toDate, int itemId)
        {
            // This uses the same exclusive bound as the register, so every movement on toDate is
            // counted. The cast to double? lets an empty set sum to null, which ?? turns into 0.
            var toDay = toDate.Date.AddDays(1);
            using (var dataContext = CreateEFDataContext())
            {
                return dataContext.GetTable<PInventoryTransaction>()
                    .Where(t => t.ItemId == itemId && t.TransactionDate < toDay)
                    .Sum(t => (double?)t.Quantity) ?? 0;
            }
        }

        /// <summary>
        /// The value of the item on hand at the end of toDate: the sum of quantity times unit amount
        /// of its movements up to and including that day.
        /// </summary>
        public decimal GetCurrentValueOfLastSelectedDate(DateTime toDate, int itemId)
        {
            // This is the same bound as the quantity above. It keeps the two figures consistent
            // for the same toDate.
            var toDay = toDate.Date.AddDays(1);
            using (var dataContext = CreateEFDataContext())
            {
                // The quantity times unit amount products are summed in memory after ToList. An
                // item with no movements sums to 0.
                return dataContext.GetTable<PInventoryTransaction>()
                    .Where(t => t.ItemId == itemId && t.TransactionDate < toDay)
                    .Select(t => new { t.Quantity, t.UnitAmount })
                    .ToList()
                    .Sum(t => (decimal)t.Quantity * t.UnitAmount);
            }
        }

        /// <summary>
        /// The number of units of the item on open purchase orders.
        /// </summary>
        public decimal GetOnOrderQuantity(int itemId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // OfType keeps only item lines among the purchase order lines. Only lines whose
                // order has a Status of 0 count. When no line matches, the nullable sum gives
                // null, and ?? turns it into 0.
                return dataContext.GetTable<PPurchaseOrderLineBase>().OfType<PPurchaseOrderItemLine>()
                    .Where(line => line.ItemId == itemId && line.PurchaseOrder.Status == 0)
                    .Sum(line => line.UnitCount) ?? 0;
            }
        }

        /// <summary>
        /// The sold items with their selling unit, current price, average cost (value on hand over
        /// quantity on hand, 0 with nothing on hand) and last purchase price, by item number.
        /// </summary>
        public IEnumerable<ISetItemPriceSummary> GetSetItemPricesList()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Both joins are left joins, so a sold item with no purchased or inventoried
                // record still appears. The missing side's fields are cast to nullable types so
                // that they read as null.
                var rows = (from sold in dataContext.GetTable<PSoldItem>()
                            join purchasedTable in dataContext.GetTable<PPurchasedItem>() on sold.ItemId equals purchasedTable.ItemId into purchasedTemp
                            from purchased in purchasedTemp.DefaultIfEmpty()
                            join inventoriedTable in dataContext.GetTable<PInventoriedItem>() on sold.ItemId equals inventoriedTable.ItemId into inventoriedTemp
                            from inventoried in inventoriedTemp.DefaultIfEmpty()
                            select new
                            {
                                sold.ItemId,
                                sold.Item.ItemNumber,
                                sold.Item.ItemName,
                                sold.SellingUnitOfMeasure,
                                sold.BaseSellingPrice,
                                LastPurchasedPrice = (decimal?)purchased.LastPurchasedPrice,
                                QuantityOnHand = (double?)inventoried.QuantityOnHandForPurchases,
                                ValueOnHand = (decimal?)inventoried.CurrentValueOnHandForPurchases
                            }).ToList();

                // AverageCost is value over quantity, rounded to 2 places away from zero. For
                // example, 1.00 over 3 gives 0.33, and 0.25 over 2 gives 0.125, which rounds to
                // 0.13. A null or zero quantity gives 0 instead of dividing by zero.
                return rows
                    .Select(r => new SetItemPriceSummary
                    {
                        Id = r.ItemId,
                        ItemNumber = r.ItemNumber,
                        ItemName = r.ItemName,
                        SellingUnitOfMeasure = r.SellingUnitOfMeasure,
                        CurrentPrice = r.BaseSellingPrice ?? 0,
                        AverageCost = (r.QuantityOnHand ?? 0) != 0 ? Math.Round((r.ValueOnHand ?? 0) / (decimal)r.QuantityOnHand.Value, 2, MidpointRounding.AwayFromZero) : 0,
                        LastPurchasePrice = r.LastPurchasedPrice ?? 0
                    })
                    .OrderBy(r => r.ItemNumber)
                    .ThenBy(r => r.Id)
                    .Cast<ISetItemPriceSummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// Every item other than the given one, whose details can be copied to it, by item number.
        /// </summary>
        public IEnumerable<IItemCopyFromSummary> GetItemToCopyFromList(int itemId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Filtering, ordering and projection all run in the query. The three flags show
                // whether the item has any sold, purchased or inventoried record.
                return dataContext.GetTable<PItem>()
                    .Where(item => item.RecordID != itemId)
                    .OrderBy(item => item.ItemNumber)
                    .ThenBy(item => item.RecordID)
                    .Select(item => new ItemCopyFromSummary
                    {
                        Id = item.RecordID,
                        ItemNumber = item.ItemNumber,
                        ItemName = item.ItemName,
                        IsSold = item.SoldItem.Any(),
                        IsBought = item.PurchasedItem.Any(),
                        IsInventoried = item.InventoriedItem.Any()
                    })
                    .Cast<IItemCopyFromSummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// The items built from components (all of them, or those of the given item ids), each with
        /// its quantity on hand, its restocking level and how many to build to reach it: the
        /// shortfall rounded up to whole builds of QuantityBuilt, 0 when there is none.
        /// </summary>
        private IEnumerable<IAutoBuildItemSummary> GetAutoBuildItemSummaryCore(List<int> itemIdList)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Each auto-build row reaches its item through the inventoried item, so the
                // restocking level and the default receive location come from that inventoried
                // record.
                var autoBuilds = dataContext.GetTable<PItemAutoBuild>()
                    .Select(autoBuild => new
                    {
                        autoBuild.RecordID,
                        autoBuild.QuantityBuilt,
                        autoBuild.InventoriedItem.ItemId,
                        autoBuild.InventoriedItem.Item.ItemNumber,
                        autoBuild.InventoriedItem.Item.ItemName,
                        autoBuild.InventoriedItem.MinimumLevelForReinventoryAlert,
                        autoBuild.InventoriedItem.DefaultReceiveLocationId
                    });

                // A null list keeps every auto-build. An empty list keeps none.
                if (itemIdList != null)
                {
                    autoBuilds = autoBuilds.Where(autoBuild => itemIdList.Contains(autoBuild.ItemId));
                }

                // On-hand quantities are read only for the items of the auto-builds kept above.
                // Pools that are closed are left out.
                var rows = autoBuilds.ToList();
                var itemIds = rows.Select(r => r.ItemId).Distinct().ToList();
                // An item with no open pool has no entry here, so its on-hand quantity is taken as
                // 0 below.
                var onHand = dataContext.GetTable<PInventoryPool>()
                    .Where(pool => pool.IsClosed == false && itemIds.Contains(pool.ItemId))
                    .GroupBy(pool => pool.ItemId)
                    .Select(g => new { ItemId = g.Key, OnHand = g.Sum(pool => pool.Quantity) })
                    .ToDictionary(x => x.ItemId, x => x.OnHand);

                return rows
                    .Select(r =>
                    {
                        double quantityOnHand = onHand.TryGetValue(r.ItemId, out double quantity) ? quantity : 0;
                        double minimumLevel = r.MinimumLevelForReinventoryAlert ?? 0;
                        double shortfall = minimumLevel - quantityOnHand;
                        double toBeBuilt = 0;
                        // Only a positive shortfall leads to builds. For example, a minimum of 25
                        // with 7 on hand gives a shortfall of 18; with QuantityBuilt 5 that is
                        // Ceiling(3.6) = 4 builds, or 20 units. A QuantityBuilt of 0 or less
                        // builds the shortfall as is. A negative on-hand with no minimum set still
                        // gives a shortfall; for example, −3 on hand leads to 3 units to build.
                        if (shortfall > 0)
                        {
                            toBeBuilt = r.QuantityBuilt > 0 ? Math.Ceiling(shortfall / r.QuantityBuilt) * r.QuantityBuilt : shortfall;
                        }

                        return new AutoBuildItemSummary
                        {
                            Id = r.RecordID,
                            ItemId = r.ItemId,
                            ItemNumber = r.ItemNumber,
                            Name = r.ItemName,
                            OnHand = quantityOnHand,
                            MinimumLevel = minimumLevel,
                            QuantityBuilt = r.QuantityBuilt,
                            QuantityToBeBuilt = toBeBuilt,
                            LocationId = r.DefaultReceiveLocationId
                        };
                    })
                    .OrderBy(r => r.ItemNumber)
                    .ThenBy(r => r.Id)
                    .Cast<IAutoBuildItemSummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// The quantity of each item on hand at each location where it is not zero, by item number
        /// and location.
        /// </summary>
        public IEnumerable<IMoveItemSummary> GetMoveItemList()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Open pools are summed per item and location. The Where after the Select drops
                // any item and location pair whose pools sum to zero, including pairs whose
                // positive and negative pools cancel. Sorting by item number, item id and location
                // identifier runs in memory after ToList.
                return dataContext.GetTable<PInventoryPool>()
                    .Where(pool => pool.IsClosed == false)
                    .GroupBy(pool => new
                    {
                        pool.ItemId,
                        pool.Item.ItemNumber,
                        pool.Item.ItemName,
                        pool.LocationId,
                        LocationIdentifier = pool.Location.Identifier,
                        LocationName = pool.Location.Name
                    })
                    .Select(g => new
                    {
                        g.Key,
                        OnHand = g.Sum(pool => pool.Quantity)
                    })
                    .Where(x => x.OnHand != 0)
                    .ToList()
                    .Select(x => new MoveItemSummary
                    {
                        Id = x.Key.ItemId,
                        ItemNumber = x.Key.ItemNumber,
                        ItemName = x.Key.ItemName,
                        LocationId = x.Key.LocationId,
                        LocationIdentifier = x.Key.LocationIdentifier,
                        LocationName = x.Key.LocationName,
                        OnHand = x.OnHand
                    })
                    .OrderBy(x => x.ItemNumber)
                    .ThenBy(x => x.Id)
                    .ThenBy(x => x.LocationIdentifier)
                    .Cast<IMoveItemSummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// The active inventoried items with their buying unit, quantity on hand and average cost
        /// (value on hand over quantity on hand, 0 with nothing on hand), by item number.
        /// </summary>
        public IEnumerable<ICountInventorySummary> GetCountInventorySummary()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Only inventoried items whose item is not inactive are taken. The left join keeps
                // items with no purchased record; for those, the buying unit comes from the
                // missing join side.
                var rows = (from inventoried in dataContext.GetTable<PInventoriedItem>()
                            where inventoried.Item.IsInactive == false
                            join purchasedTable in dataContext.GetTable<PPurchasedItem>() on inventoried.ItemId equals purchasedTable.ItemId into purchasedTemp
                            from purchased in purchasedTemp.DefaultIfEmpty()
                            select new
                            {
                                inventoried.ItemId,
                                inventoried.Item.ItemNumber,
                                inventoried.Item.ItemName,
                                purchased.BuyingUnitOfMeasure,
                                inventoried.QuantityOnHandForPurchases,
                                inventoried.CurrentValueOnHandForPurchases
                            }).ToList();

                // AverageCost uses the same rule as the price list: for example, a value of 10.00
                // over 8 on hand gives 1.25. A zero quantity gives 0 instead of dividing.
                return rows
                    .Select(r => new CountInventorySummary
                    {
                        Id = r.ItemId,
                        ItemNumber = r.ItemNumber,
                        ItemName = r.ItemName,
                        BuyingUnitOfMeasure = r.BuyingUnitOfMeasure,
                        OnHand = r.QuantityOnHandForPurchases,
                        AverageCost = r.QuantityOnHandForPurchases != 0
                            ? Math.Round(r.CurrentValueOnHandForPurchases / (decimal)r.QuantityOnHandForPurchases, 2, MidpointRounding.AwayFromZero)
                            : 0
                    })
                    .OrderBy(r => r.ItemNumber)
                    .ThenBy(r => r.Id)
                    .Cast<ICountInventorySummary>()
                    .ToList();
            }
        }
    }
}
