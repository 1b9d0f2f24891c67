/*
 * Builds the price list reports and passes the to-do list stock alert request on to
 * GetToDOStockAlertData. ReadPriceListItems is the shared reader. It left-joins each sold item to
 * its inventoried and purchased rows, then fetches the items and the supplier cards by id in two
 * further queries. From these it works out the on-hand quantity, the price with and without tax,
 * the price type label and the supplier's name, phone and fax. GetPriceListSummary and
 * GetPriceListDetail each open their own data context, call that reader and project its rows into
 * report objects; the detail report also loads each sold item's price matrix lines. Every result
 * is turned into a list before its context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The price lists and the stock alert of the to-do list.
    /// </summary>
    public partial class PresentationInventoryReportsRepository
    {
        /// <summary>
        /// The active items below their restocking level, for the to-do list.
        /// </summary>
        public IEnumerable<IRptToDoListStockAlert> GetToDoListStockAlert()
        {
            // CancellationToken.None means the caller cannot cancel this read.
            return GetToDOStockAlertData(CancellationToken.None);
        }

        /// <summary>
        /// The sold items with their price as recorded and with and without tax, their stock, their
        /// primary supplier's contact, units, tax codes and custom values, by item number.
        /// </summary>
        public IEnumerable<IRptPriceListSummary> GetPriceListSummary()
        {
            // The context is disposed when the using block ends, so the final ToList has to run
            // the projection inside it. Returning the lazy Select would run it after disposal.
            using (var dataContext = CreateEFDataContext())
            {
                // Missing values fall back in the projection. A null recorded price becomes 0. The
                // reorder quantity takes the purchased row's value, then the inventoried row's,
                // then 0, so an item with no purchased row and an inventoried quantity of 12 gets
                // 12. Custom lists and fields 1 to 3 read slots 0 to 2, with an empty string as
                // the default.
                return ReadPriceListItems(dataContext)
                    .Select(p => new RptPriceListSummary
                    {
                        Id = p.Item.RecordID,
                        ItemId = p.Item.RecordID,
                        ItemNumber = p.Item.ItemNumber,
                        ItemName = p.Item.ItemName,
                        ItemDescription = p.Item.ItemDescription,
                        CurrentPriceAsRecorded = p.Sold.BaseSellingPrice ?? 0,
                        CurrentPriceTaxInclusive = p.PriceTaxInclusive,
                        CurrentPriceTaxExclusive = p.PriceTaxExclusive,
                        SellingPriceType = p.SellingPriceType,
                        QuantityOnHand = p.QuantityOnHand,
                        MinimumLevelForReinventoryAlert = p.Inventoried?.MinimumLevelForReinventoryAlert ?? 0,
                        SupplierCompanyName = p.SupplierName,
                        Phone = p.SupplierPhone,
                        Fax = p.SupplierFax,
                        DefaultReorderQuantity = p.Purchased?.DefaultReorderQuantity ?? p.Inventoried?.DefaultReorderQuantity ?? 0,
                        BuyingUnitOfMeasure = p.Purchased?.BuyingUnitOfMeasure,
                        SellTaxCode = p.Sold.TaxCode?.Code,
                        BuyTaxCode = p.Purchased?.TaxCode?.Code,
                        CustomList1 = p.Item.GetCustomListValue(0, string.Empty),
                        CustomList2 = p.Item.GetCustomListValue(1, string.Empty),
                        CustomList3 = p.Item.GetCustomListValue(2, string.Empty),
                        CustomField1 = p.Item.GetCustomFieldValue(0, string.Empty),
                        CustomField2 = p.Item.GetCustomFieldValue(1, string.Empty),
                        CustomField3 = p.Item.GetCustomFieldValue(2, string.Empty)
                    })
                    .Cast<IRptPriceListSummary>()
                    .ToList();
            }
        }

        /// <summary>
        /// As the price list summary, each item with its price matrix (quantity breaks by price
        /// level; null breaks for an item without one) and its item summary.
        /// </summary>
        public IEnumerable<IRptPriceListDetail> GetPriceListDetail()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // The rows are read once and used twice: to collect the sold item ids and for the
                // projection below.
                var items = ReadPriceListItems(dataContext);
                // These ids go into Contains, which EF Core turns into an IN filter on the price
                // matrix table.
                var soldItemIds = items.Select(p => p.Sold.RecordID).ToList();
                // Lines are sorted by sold item, quantity and price level before grouping. GroupBy
                // keeps source order within each group, so each item's list runs by quantity, then
                // by price level.
                var matrixLines = dataContext.GetTable<PSoldItemPriceMatrixLine>()
                    .Where(line => soldItemIds.Contains(line.SoldItemId))
                    .OrderBy(line => line.SoldItemId)
                    .ThenBy(line => line.Quantity)
                    .ThenBy(line => line.PriceLevelId)
                    .ToList()
                    .GroupBy(line => line.SoldItemId)
                    .ToDictionary(g => g.Key, g => (IList<PSoldItemPriceMatrixLine>)g.ToList());

                // An item gets its matrix lines only when it has at least six of them. With five
                // lines or none, the matrix carries just the item id. The item summary is built
                // with the flag true and the reader's on-hand quantity.
                return items
                    .Select(p => new RptPriceListDetail
                    {
                        Id = p.Item.RecordID,
                        ItemId = p.Item.RecordID,
                        ItemNumber = p.Item.ItemNumber,
                        ItemName = p.Item.ItemName,
                        ItemDescription = p.Item.ItemDescription,
                        Item = PresentationDomainReportEntityFactory.CreateRptItemSummary(p.Item, true, p.QuantityOnHand),
                        CurrentPrice = p.Sold.BaseSellingPrice ?? 0,
                        SellingUnitOfMeasure = p.Sold.SellingUnitOfMeasure,
                        SellingPriceType = p.SellingPriceType,
                        PriceMatrix = matrixLines.TryGetValue(p.Sold.RecordID, out var lines) && lines.Count >= 6
                            ? new RptPriceMatrix { SoldItemPriceMatrix = lines }
                            : new RptPriceMatrix { ItemId = p.Item.RecordID },
                        QuantityOnHand = p.QuantityOnHand,
                        MinimumLevelForReinventoryAlert = p.Inventoried?.MinimumLevelForReinventoryAlert ?? 0,
                        SupplierCompanyName = p.SupplierName,
                        Phone = p.SupplierPhone,
                        Fax = p.SupplierFax,
                        DefaultReorderQuantity = p.Purchased?.DefaultReorderQuantity ?? p.Inventoried?.DefaultReorderQuantity ?? 0,
                        BuyingUnitOfMeasure = p.Purchased?.BuyingUnitOfMeasure,
                        SellTaxCode = p.Sold.TaxCode?.Code,
                        BuyTaxCode = p.Purchased?.TaxCode?.Code
                    })
                    .Cast<IRptPriceListDetail>()
                    .ToList();
            }
        }

        /// <summary>
        /// The sold items with everything the price lists show of them, by item number.
        /// </summary>
        private List<PriceListItem> ReadPriceListItems(IEFPresentationContext dataContext)
        {
            // Used as a map from item id to quantity; an item with no entry gets 0 below.
            var onHand = GetOnHandQuantity(dataContext);
            // The left joins keep every sold item even when it has no inventoried or purchased
            // row, leaving that side null. An item with two purchased rows appears twice. Tax
            // codes are included so each rate and threshold is loaded with the rows.
            var rows = (from sold in dataContext.GetTable<PSoldItem>().Include(s => s.TaxCode)
                        join inventoriedTable in dataContext.GetTable<PInventoriedItem>() on sold.ItemId equals inventoriedTable.ItemId into inventoriedTemp
                        from inventoried in inventoriedTemp.DefaultIfEmpty()
                        join purchasedTable in dataContext.GetTable<PPurchasedItem>().Include(p => p.TaxCode) on sold.ItemId equals purchasedTable.ItemId into purchasedTemp
                        from purchased in purchasedTemp.DefaultIfEmpty()
                        select new { sold, inventoried, purchased })
                .ToList();

            // Items are fetched in one query by id. They are then indexed below without a
            // fallback, so every sold item's item must come back from GetItemQuery or the lookup
            // throws.
            var itemIds = rows.Select(r => r.sold.ItemId).ToList();
            var items = dataContext.GetItemQuery().Where(item => itemIds.Contains(item.RecordID)).ToDictionary(item => item.RecordID);
            // Only rows with a purchased row that names a supplier contribute, and Distinct lists
            // each supplier once.
            var supplierIds = rows.Where(r => r.purchased?.SupplierId != null).Select(r => r.purchased.SupplierId.Value).Distinct().ToList();
            var suppliers = dataContext.GetCardWithAddressesQuery().Where(card => supplierIds.Contains(card.RecordID)).ToDictionary(card => card.RecordID);

            // Sorted by item number, then by record id, so items that share a number keep a fixed
            // order.
            return rows
                .Select(r =>
                {
                    // The supplier is null when there is no purchased row, no supplier id, or no
                    // card for that id; the name, phone and fax then stay null.
                    PCard supplier = r.purchased?.SupplierId != null && suppliers.TryGetValue(r.purchased.SupplierId.Value, out PCard card) ? card : null;
                    // Phone and fax come from the supplier card's address 1.
                    var address = supplier?.GetCardAddress(1);
                    // A sold item with no tax code passes null for both rate and threshold to the
                    // two price calculations.
                    var taxRate = r.sold.TaxCode?.Rate;
                    var taxThreshold = r.sold.TaxCode?.Threshold;
                    // SellingPriceType is a fixed label chosen by IsInclusive. The supplier name
                    // goes through RptCardHelper.FormatCardName with its last flag true.
                    return new PriceListItem
                    {
                        Item = items[r.sold.ItemId],
                        Sold = r.sold,
                        Inventoried = r.inventoried,
                        Purchased = r.purchased,
                        QuantityOnHand = onHand.TryGetValue(r.sold.ItemId, out double quantity) ? quantity : 0,
                        PriceTaxInclusive = GetCurrentPriceTaxInclusive(r.sold.RecordID, r.sold.IsInclusive, r.sold.BaseSellingPrice, taxRate, taxThreshold),
                        PriceTaxExclusive = GetCurrentPriceTaxExclusive(r.sold.RecordID, r.sold.IsInclusive, r.sold.BaseSellingPrice, taxRate, taxThreshold),
                        SellingPriceType = r.sold.IsInclusive ? "Tax Inclusive" : "Tax Exclusive",
                        SupplierName = supplier == null ? null : RptCardHelper.FormatCardName(supplier.IsIndividual, supplier.Name, supplier.Name2, supplier.CompanyName, true),
                        SupplierPhone = address?.Phone1,
                        SupplierFax = address?.Fax
                    };
                })
                .OrderBy(p => p.Item.ItemNumber)
                .ThenBy(p => p.Item.RecordID)
                .ToList();
        }

        /// <summary>
        /// One sold item as the price lists read it.
        /// </summary>
        private class PriceListItem
        {
            public PItem Item { get; set; }
            public PSoldItem Sold { get; set; }
            /// <summary>
            /// Null when the sold item has no inventoried row, which is why the projections read it
            /// with ?.
            /// </summary>
            public PInventoriedItem Inventoried { get; set; }
            /// <summary>
            /// Null when there is no purchased row; the buying unit, buy tax code and supplier are
            /// then null too.
            /// </summary>
            public PPurchasedItem Purchased { get; set; }
            /// <summary>
            /// 0 when the on-hand map has no entry for the item.
            /// </summary>
            public double QuantityOnHand { get; set; }
            public decimal PriceTaxInclusive { get; set; }
            public decimal PriceTaxExclusive { get; set; }
            public string SellingPriceType { get; set; }
            public string SupplierName { get; set; }
            public string SupplierPhone { get; set; }
            public string SupplierFax { get; set; }
        }
    }
}
