/*
 * Declares the item reads: item lists and the item register, per-item quantities and values,
 * whether an item has sale, purchase or inventory transactions, auto-build data and counting.
 * Auto-build is read in two steps. First come the summaries, from all items or from a list of item
 * keys. Those summaries are then passed to GetAutoBuildItemComponent for their components.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the items of a company file: item lists, the item register, quantities and values on hand, auto-build and counting.
    /// </summary>
    public interface IPresentationInventoryService : IService
    {
        IEnumerable<IItemRegisterSummary> GetItemRegisterItemList(DateTime fromDate, DateTime toDate, int? itemId);

        /// <summary>
        /// On-hand quantities come back as double, while committed and on-order quantities and
        /// values are decimal. C# will not mix the two in arithmetic without an explicit
        /// conversion.
        /// </summary>
        double GetOnHandOfLastSelectedDate(DateTime toDate, int itemId);

        decimal GetCurrentValueOfLastSelectedDate(DateTime toDate, int itemId);

        IEnumerable<IItemSummary> GetItemList(ItemType itemType, string itemDescription, string primarySupplier, string supplierItemNo);

        IEnumerable<ISetItemPriceSummary> GetSetItemPricesList();

        double GetOnHandQuantity(int itemId);

        decimal GetCommittedQuantity(int itemId);

        decimal GetOnOrderQuantity(int itemId);

        decimal GetCurrentValue(int itemId);

        bool HasSaleTransactionsByItem(int itemId);

        bool HasPurchaseTransactionsByItem(int itemId);

        bool HasInventoryTransactionsByItem(int itemId);

        IEnumerable<IItemLocationSummary> GetItemLocationSummary(int itemId);

        IEnumerable<IItemCopyFromSummary> GetItemToCopyFromList(int itemId);

        IEnumerable<IAutoBuildItemSummary> GetAutoBuildItemSummary();

        /// <summary>
        /// Takes an IList of item keys, where the overload above takes none.
        /// </summary>
        IEnumerable<IAutoBuildItemSummary> GetAutoBuildItemSummary(IList<int> ItemIdList);

        IEnumerable<IAutoBuildItemComponent> GetAutoBuildItemComponent(IEnumerable<IAutoBuildItemSummary> AutoBuildList);

        IEnumerable<IMoveItemSummary> GetMoveItemList();

        /// <summary>
        /// asAtDate marks the point of the balance, and is13 is a flag passed as given.
        /// </summary>
        decimal GetItemBeginningBalance(int itemId, DateTime asAtDate, bool is13);

        IEnumerable<ICountInventorySummary> GetCountInventorySummary();

        /// <summary>
        /// CheckNewAccount and CheckNewItem each take a list of record keys and return a list of
        /// keys.
        /// </summary>
        IList<int> CheckNewAccount(IList<int> AccountIdList);

        IList<int> CheckNewItem(IList<int> ItemIdList);
    }
}
