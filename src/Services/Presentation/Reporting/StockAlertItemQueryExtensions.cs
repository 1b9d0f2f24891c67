/*
 * Turns items that are both sold and inventoried into StockAlertItem rows in three reads: the
 * items with their optional buying details, the primary suppliers' cards with addresses, and the
 * suppliers' buying details with terms. The second and third reads are limited to the supplier ids
 * found by the first. The rows are then merged in memory through dictionaries keyed by supplier
 * id, and the list is handed back as an IQueryable.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Reads the items that the stock alert reports look at.
    /// </summary>
    internal static class StockAlertItemQueryExtensions
    {
        /// <summary>
        /// The items that are both sold and inventoried, with what the stock alert reports need of
        /// them and of their primary supplier. The rows are read when called, so the query that the
        /// reports build on them runs in memory.
        /// </summary>
        internal static IQueryable<StockAlertItem> GetStockAlertItems(this IEFPresentationContext dataContext)
        {
            // An item appears only if it has both sold and inventoried details. The buying details
            // are a left join, and their columns are cast to nullable so an item without them gets
            // nulls instead of an error.
            var rows = (from sold in dataContext.GetTable<PSoldItem>()
                        join inventoried in dataContext.GetTable<PInventoriedItem>() on sold.ItemId equals inventoried.ItemId
                        join purchasedTable in dataContext.GetTable<PPurchasedItem>() on sold.ItemId equals purchasedTable.ItemId into purchasedTemp
                        from purchased in purchasedTemp.DefaultIfEmpty()
                        select new
                        {
                            sold.Item,
                            sold.NumberItemsPerSellingUnit,
                            inventoried.MinimumLevelForReinventoryAlert,
                            InventoriedReorderQuantity = inventoried.DefaultReorderQuantity,
                            inventoried.QuantityOnHandForPurchases,
                            IsBuild = inventoried.ItemAutoBuild.Any(),
                            IsOrdered = purchased != null,
                            SupplierId = (int?)purchased.SupplierId,
                            purchased.BuyingUnitOfMeasure,
                            NumberItemsPerBuyingUnit = (double?)purchased.NumberItemsPerBuyingUnit,
                            RestockingAlertLevel = (double?)purchased.RestockingAlertLevel,
                            PurchasedReorderQuantity = (double?)purchased.DefaultReorderQuantity
                        }).ToList();

            // Supplier cards and terms are fetched only for ids that appear in the rows, each id
            // once.
            var supplierIds = rows.Where(r => r.SupplierId != null).Select(r => r.SupplierId.Value).Distinct().ToList();
            var suppliers = dataContext.GetCardWithAddressesQuery()
                .Where(card => supplierIds.Contains(card.RecordID))
                .ToDictionary(card => card.RecordID);
            // A supplier with several buying-details rows contributes the term of whichever row
            // comes first as read.
            var terms = dataContext.GetTable<PSupplierBuyingDetails>()
                .Include(details => details.Term)
                .Where(details => supplierIds.Contains(details.SupplierId))
                .ToList()
                .GroupBy(details => details.SupplierId)
                .ToDictionary(g => g.Key, g => g.First().Term);

            var items = new List<StockAlertItem>();
            foreach (var row in rows)
            {
                // A supplier id with no matching card or terms row leaves the supplier or term
                // null instead of failing.
                PCard supplier = row.SupplierId != null && suppliers.TryGetValue(row.SupplierId.Value, out PCard card) ? card : null;
                PTerm term = row.SupplierId != null && terms.TryGetValue(row.SupplierId.Value, out PTerm supplierTerm) ? supplierTerm : null;
                // The restock level takes the inventoried alert level, then the buying restock
                // level, then 0, so null and 5 give 5. Unit counts that are null, zero or negative
                // become 1. The reorder quantity prefers the buying details' value. Without a
                // supplier, the name and notes are null, the address is an empty RptAddresses and
                // the terms are empty.
                items.Add(new StockAlertItem
                {
                    Id = row.Item.RecordID,
                    ItemNumber = row.Item.ItemNumber,
                    ItemName = row.Item.ItemName,
                    IsInactive = row.Item.IsInactive,
                    IsOrdered = row.IsOrdered,
                    IsBuild = row.IsBuild,
                    MinRestockLevel = (decimal)(row.MinimumLevelForReinventoryAlert ?? row.RestockingAlertLevel ?? 0),
                    BuyingUnitOfMeasure = row.BuyingUnitOfMeasure,
                    NumberOfItemsPerBuyingUnit = row.NumberItemsPerBuyingUnit > 0 ? (decimal)row.NumberItemsPerBuyingUnit.Value : 1,
                    NumberOfItemsPerSellingUnit = row.NumberItemsPerSellingUnit > 0 ? (decimal)row.NumberItemsPerSellingUnit.Value : 1,
                    DefaultReorderQuantity = row.PurchasedReorderQuantity ?? row.InventoriedReorderQuantity,
                    SupplierId = row.SupplierId,
                    Card = supplier,
                    SupplierName = supplier == null ? null : RptCardHelper.FormatCardName(supplier.IsIndividual, supplier.Name, supplier.Name2, supplier.CompanyName, true),
                    Notes = supplier?.Notes,
                    Address = supplier?.GetCardAddress(1) ?? new RptAddresses(),
                    Terms = term == null ? string.Empty : string.Format("{0}, {1}", (TermsPaymentType)term.PaymentType, term.NumberOfDaysForBalanceDue),
                    ItemSummary = PresentationDomainReportEntityFactory.CreateRptItemSummary(row.Item, false, row.QuantityOnHandForPurchases)
                });
            }

            // AsQueryable wraps the in-memory list, so any Where or OrderBy a report adds runs in
            // memory, not in the database.
            return items.AsQueryable();
        }
    }
}
