/*
 * Builds one export detail per item by loading a base dictionary of item details keyed by item id
 * and then layering data from several tables onto those entries. A single data context serves
 * every query, and each section loads its rows into memory before writing into the shared
 * ItemDetail objects found by item id. The sections run in a fixed order: custom field values,
 * custom list values, inventoried fields, sold fields with price breaks, then purchased fields. A
 * later section can replace a value an earlier one set, as happens with RestockingAlertLevel. The
 * filled details are returned as a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Domain.LLBLGen;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// Returns a list of items
        /// </summary>
        /// <returns>List<IItemDetail></returns>
        public IEnumerable<IItemDetail> GetItems()
        {
            // The context is disposed when this block ends, so every query below is materialized
            // with ToList before it is used, and the result list is built inside the block.
            using (IEFFlatPresentationContext context = this.CreateEFFlatDataContext())
            {
                // Every item id that appears in the tables read below is expected to be a key
                // here, because each section indexes this dictionary directly by item id.
                var itemDictionary = GetItemDetailsDictionary(context);

                #region Custom Field Lines
                // The whole custom field table is loaded with ToList first, so the grouping by
                // item id happens in memory rather than in the query.
                var itemCustomFieldValues = (from cfl in context.GetTable<PFItemCustomFieldValue>().ToList()
                                             group cfl by cfl.ItemId);
                foreach (var itemCFVGroup in itemCustomFieldValues)
                {
                    ItemDetail item = itemDictionary[itemCFVGroup.Key];
                    foreach (var itemCFV in itemCFVGroup)
                    {
                        var fieldIndex = itemCFV.FieldIndex;
                        // A row with no field index has no slot to go to and is skipped.
                        if (fieldIndex != null)
                        {
                            // Field indexes 0, 1 and 2 fill slots 1, 2 and 3, so index 1 writes
                            // CustomFieldValue2; any other index is ignored, and if two rows for
                            // one item share an index the later row wins.
                            switch (fieldIndex)
                            {
                                case 0:
                                    item.CustomFieldValue1 = itemCFV.Value;
                                    break;
                                case 1:
                                    item.CustomFieldValue2 = itemCFV.Value;
                                    break;
                                case 2:
                                    item.CustomFieldValue3 = itemCFV.Value;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                #endregion

                #region Custom Lists
                // Only lists of the item type are loaded; their record ids decide which of the
                // three item slots a list value goes into.
                var customLists = (from cl in context.GetTable<PFCustomList>().Where(cl => cl.ListType == (int)CustomListType.Item)
                                   select cl).ToList();

                // First throws if no item list has the given index, so all three item custom lists
                // must exist for this method to finish.
                int customListRecordID1 = customLists.First(cl => cl.ListIndex == (int)CustomListIndex.CustomListOne).RecordID;
                int customListRecordID2 = customLists.First(cl => cl.ListIndex == (int)CustomListIndex.CustomListTwo).RecordID;
                int customListRecordID3 = customLists.First(cl => cl.ListIndex == (int)CustomListIndex.CustomListThree).RecordID;

                // This projection follows each value row to its CustomListValue; nothing runs
                // against the context until the ToList below.
                var customListValues = from clv in context.GetTable<PFInventoryCustomListValue>()
                                       select new
                                       {
                                           ItemId = clv.ItemId,
                                           Value = clv.CustomListValue.Value,
                                           CustomListRecordId = clv.CustomListValue.CustomListRecordId
                                       };

                var groupedCustomListValues = customListValues
                    .ToList()
                    .GroupBy(cv => cv.ItemId);

                foreach (var customListValueGroup in groupedCustomListValues)
                {
                    ItemDetail item = itemDictionary[customListValueGroup.Key];

                    foreach (var customListValue in customListValueGroup)
                    {
                        // A value is routed by the record id of the list it belongs to; values
                        // from any other list are dropped, and a later value for the same list
                        // replaces an earlier one.
                        if (customListValue.CustomListRecordId == customListRecordID1)
                        {
                            item.CustomListValue1 = customListValue.Value;
                        }
                        else if (customListValue.CustomListRecordId == customListRecordID2)
                        {
                            item.CustomListValue2 = customListValue.Value;
                        }
                        else if (customListValue.CustomListRecordId == customListRecordID3)
                        {
                            item.CustomListValue3 = customListValue.Value;
                        }
                    }
                }
                #endregion

                #region Inventory Fields
                var inventoryFields = context.GetTable<PFInventoriedItem>();
                // The receive and sell location fields take location names, not ids, despite their
                // names.
                var inventoryResults = inventoryFields.Select(ifields => new
                {
                    ItemId = ifields.ItemId,
                    RestockingAlertLevel = ifields.MinimumLevelForReinventoryAlert,
                    DefaultReceiveLocationId = ifields.DefaultReceiveLocation.Name,
                    DefaultSellLocationId = ifields.Location.Name
                }).ToList();

                foreach (var invField in inventoryResults)
                {
                    ItemDetail item = itemDictionary[invField.ItemId];
                    // Every item with an inventoried row is flagged; items without one keep
                    // whatever the dictionary gave them.
                    item.IsInventoried = IsInventoried.I.ToString();
                    item.DefaultReceiveLocationId = invField.DefaultReceiveLocationId;
                    item.DefaultSellLocationId = invField.DefaultSellLocationId;
                    // This level can be replaced by the purchased section below when that section
                    // has a non-null level for the item.
                    item.RestockingAlertLevel = invField.RestockingAlertLevel;
                }
                #endregion

                #region Sold Fields
                var soldFields = context.GetTable<PFSoldItem>();
                // IsInclusive becomes "X" only when the flag is true; false or null both export as
                // null.
                var sellingResults = soldFields.Select(sfields => new
                {
                    RecordID = sfields.RecordID,
                    ItemId = sfields.ItemId,
                    BaseSellingPrice = sfields.BaseSellingPrice,
                    SellingUnitOfMeasure = sfields.SellingUnitOfMeasure,
                    NumberItemsPerSellingUnit = sfields.NumberItemsPerSellingUnit,
                    CalcSalesTaxOn = sfields.CalcSalesTaxOn,
                    SellTaxCode = sfields.TaxCode.Code,
                    IsInclusive = sfields.IsInclusive == true ? "X" : null
                }).ToList();

                // All price matrix lines are loaded once, then filtered per sold item in memory
                // instead of querying once per item.
                var priceMatrixResults = context.GetTable<PFSoldItemPriceMatrixLine>()
                    .Select(s => new
                    {
                        SoldItemId = s.SoldItemId,
                        Quantity = s.Quantity,
                        PriceLevelId = s.PriceLevelId,
                        PriceForQuantity = s.PriceForQuantity
                    }).ToList();

                foreach (var sold in sellingResults)
                {
                    ItemDetail item = itemDictionary[sold.ItemId];
                    item.IsSold = IsSold.S.ToString();
                    item.BaseSellingPrice = sold.BaseSellingPrice;
                    item.SellingUnitOfMeasure = sold.SellingUnitOfMeasure;
                    item.SellTaxCodeId = sold.SellTaxCode;
                    item.IsInclusive = sold.IsInclusive;
                    item.CalcSalesTaxOn = sold.CalcSalesTaxOn;
                    item.NumberItemsPerSellingUnit = sold.NumberItemsPerSellingUnit;

                    // Lines are matched on the sold row's RecordID, not the item id, and sorted by
                    // quantity then price level so they can be read in consecutive groups of six.
                    var itemPriceMatrixLines = priceMatrixResults
                        .Where(pm => pm.SoldItemId.Equals(sold.RecordID))
                        .OrderBy(x => x.Quantity)
                        .ThenBy(x => x.PriceLevelId).ToList();

                    var priceMatrixLineCount = itemPriceMatrixLines.Count();

                    if (priceMatrixLineCount >= 6)
                    {
                        // The break quantity comes from the first line of each group, and the six
                        // lines in the group give price levels A to F in order; the count check
                        // above means ElementAtOrDefault never falls back to a default here.
                        item.QuantityBreak1 = itemPriceMatrixLines.ElementAtOrDefault(0).Quantity;
                        item.PriceLevelABreak1 = itemPriceMatrixLines.ElementAtOrDefault(0).PriceForQuantity;
                        item.PriceLevelBBreak1 = itemPriceMatrixLines.ElementAtOrDefault(1).PriceForQuantity;
                        item.PriceLevelCBreak1 = itemPriceMatrixLines.ElementAtOrDefault(2).PriceForQuantity;
                        item.PriceLevelDBreak1 = itemPriceMatrixLines.ElementAtOrDefault(3).PriceForQuantity;
                        item.PriceLevelEBreak1 = itemPriceMatrixLines.ElementAtOrDefault(4).PriceForQuantity;
                        item.PriceLevelFBreak1 = itemPriceMatrixLines.ElementAtOrDefault(5).PriceForQuantity;

                        if (priceMatrixLineCount >= 12)
                        {
                            item.QuantityBreak2 = itemPriceMatrixLines.ElementAtOrDefault(6).Quantity;
                            item.PriceLevelABreak2 = itemPriceMatrixLines.ElementAtOrDefault(6).PriceForQuantity;
                            item.PriceLevelBBreak2 = itemPriceMatrixLines.ElementAtOrDefault(7).PriceForQuantity;
                            item.PriceLevelCBreak2 = itemPriceMatrixLines.ElementAtOrDefault(8).PriceForQuantity;
                            item.PriceLevelDBreak2 = itemPriceMatrixLines.ElementAtOrDefault(9).PriceForQuantity;
                            item.PriceLevelEBreak2 = itemPriceMatrixLines.ElementAtOrDefault(10).PriceForQuantity;
                            item.PriceLevelFBreak2 = itemPriceMatrixLines.ElementAtOrDefault(11).PriceForQuantity;

                            if (priceMatrixLineCount >= 18)
                            {
                                item.QuantityBreak3 = itemPriceMatrixLines.ElementAtOrDefault(12).Quantity;
                                item.PriceLevelABreak3 = itemPriceMatrixLines.ElementAtOrDefault(12).PriceForQuantity;
                                item.PriceLevelBBreak3 = itemPriceMatrixLines.ElementAtOrDefault(13).PriceForQuantity;
                                item.PriceLevelCBreak3 = itemPriceMatrixLines.ElementAtOrDefault(14).PriceForQuantity;
                                item.PriceLevelDBreak3 = itemPriceMatrixLines.ElementAtOrDefault(15).PriceForQuantity;
                                item.PriceLevelEBreak3 = itemPriceMatrixLines.ElementAtOrDefault(16).PriceForQuantity;
                                item.PriceLevelFBreak3 = itemPriceMatrixLines.ElementAtOrDefault(17).PriceForQuantity;

                                if (priceMatrixLineCount >= 24)
                                {
                                    item.QuantityBreak4 = itemPriceMatrixLines.ElementAtOrDefault(18).Quantity;
                                    item.PriceLevelABreak4 = itemPriceMatrixLines.ElementAtOrDefault(18).PriceForQuantity;
                                    item.PriceLevelBBreak4 = itemPriceMatrixLines.ElementAtOrDefault(19).PriceForQuantity;
                                    item.PriceLevelCBreak4 = itemPriceMatrixLines.ElementAtOrDefault(20).PriceForQuantity;
                                    item.PriceLevelDBreak4 = itemPriceMatrixLines.ElementAtOrDefault(21).PriceForQuantity;
                                    item.PriceLevelEBreak4 = itemPriceMatrixLines.ElementAtOrDefault(22).PriceForQuantity;
                                    item.PriceLevelFBreak4 = itemPriceMatrixLines.ElementAtOrDefault(23).PriceForQuantity;

                                    if (priceMatrixLineCount >= 30)
                                    {
                                        item.QuantityBreak5 = itemPriceMatrixLines.ElementAtOrDefault(24).Quantity;
                                        item.PriceLevelABreak5 = itemPriceMatrixLines.ElementAtOrDefault(24).PriceForQuantity;
                                        item.PriceLevelBBreak5 = itemPriceMatrixLines.ElementAtOrDefault(25).PriceForQuantity;
                                        item.PriceLevelCBreak5 = itemPriceMatrixLines.ElementAtOrDefault(26).PriceForQuantity;
                                        item.PriceLevelDBreak5 = itemPriceMatrixLines.ElementAtOrDefault(27).PriceForQuantity;
                                        item.PriceLevelEBreak5 = itemPriceMatrixLines.ElementAtOrDefault(28).PriceForQuantity;
                                        item.PriceLevelFBreak5 = itemPriceMatrixLines.ElementAtOrDefault(29).PriceForQuantity;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Purchased Fields
                var purchaseFields = context.GetTable<PFPurchasedItem>();
                // SupplierId holds the supplier's name, not an id: an individual card gives "Name,
                // Name2" (for example "Smith, Anna"), any other card gives its company name.
                var buyingResults = purchaseFields.Select(pfields => new
                {
                    ItemId = pfields.ItemId,
                    SupplierItemNumber = pfields.SupplierItemNumber,
                    BuyingUnitOfMeasure = pfields.BuyingUnitOfMeasure,
                    NumberItemsPerBuyingUnit = pfields.NumberItemsPerBuyingUnit,
                    DefaultReorderQuantity = pfields.DefaultReorderQuantity,
                    RestockingAlertLevel = pfields.RestockingAlertLevel,
                    StandardCost = pfields.StandardCost,
                    SupplierId = pfields.Card.IsIndividual ? pfields.Card.Name + ", " + pfields.Card.Name2 : pfields.Card.CompanyName,
                    BuyTaxCode = pfields.TaxCode.Code
                }).ToList();

                foreach (var bought in buyingResults)
                {
                    ItemDetail item = itemDictionary[bought.ItemId];
                    // Every item with a purchased row is flagged as bought, alongside any
                    // inventoried or sold flags set above.
                    item.IsPurchased = IsPurchased.B.ToString();
                    item.StandardCost = bought.StandardCost;
                    item.SupplierItemNumber = bought.SupplierItemNumber;
                    item.BuyingUnitOfMeasure = bought.BuyingUnitOfMeasure;
                    item.NumberItemsPerBuyingUnit = bought.NumberItemsPerBuyingUnit;
                    item.DefaultReorderQuantity = bought.DefaultReorderQuantity;
                    item.SupplierId = bought.SupplierId;
                    item.BuyTaxCodeId = bought.BuyTaxCode;
                    // Only a non-null level replaces the one set by the inventory section, so an
                    // item with levels in both tables exports the purchased one.
                    if (bought.RestockingAlertLevel != null)
                    {
                        item.RestockingAlertLevel = bought.RestockingAlertLevel;
                    }
                }
                #endregion

                // The values are cast to the interface and copied into a list so the caller gets
                // finished objects after the context is disposed.
                return itemDictionary.Values.Cast<IItemDetail>().ToList();
            }
        }
    }
}
