/*
 * Answers read-only inventory questions for one company file. Each public method opens its own EF
 * presentation context, queries inventory pools, sale and purchase lines, item activity, journal
 * lines or inventory transactions with LINQ, and materialises the result before the context is
 * disposed. On-hand figures come from open pool rows, and current value adds pool quantity times
 * actual cost to the stored purchase value. The auto-build path runs in order: summaries from
 * GetAutoBuildItemSummary go into GetAutoBuildItemComponent, which loads each item's components,
 * adds stock figures, scales quantities and appends a row for the built item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Domain;
using VALNEVIK.Huxley.Domain.LLBLGen;
using DAL = VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Utilities;
using NS_PresentationEntities = VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.BusinessLayer;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationInventoryRepository
    {
        /// <summary>
        /// The company file passed here decides which data source every context created by this
        /// repository reads, and where the fiscal settings come from.
        /// </summary>
        internal PresentationInventoryRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        #region Private Methods

        /// <summary>
        /// Read by CreateEFDataContext on every query and by GetItemBeginningBalance for its
        /// fiscal-year settings.
        /// </summary>
        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Each call returns a new context, so callers wrap it in a using block and must not hand
        /// deferred queries out past its disposal.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext() { return DataContextFactory.GetEFContext(CompanyFile); }

        /// <summary>
        /// Create EF flat data context.
        /// </summary>
        private IEFFlatPresentationContext CreateEFFlatDataContext() { return DataContextFactory.GetEFFlatContext(CompanyFile); }

        /// <summary>
        /// Picks one of six connection-specific filter templates based on which arguments are
        /// non-empty, and doubles single quotes before formatting them in, so "Bob's" becomes
        /// "Bob''s". The checks run in a fixed order and the first match wins. Description plus
        /// supplier item number without a supplier has no template of its own, so it falls to the
        /// description-only branch and the item number is dropped.
        /// </summary>
        private static string BuildGetItemListDynamicWhere(string itemDescription, string primarySupplier,
                                                           string supplierItemNo, IConnection connection)
        {
            var hasItemDescription = !String.IsNullOrEmpty(itemDescription);
            var hasSupplier = !String.IsNullOrEmpty(primarySupplier);
            var hasSupplierItemNumber = !String.IsNullOrEmpty(supplierItemNo);

            // The templates come from SqlQueries for this connection, so each connection gets its
            // own filter text.
            var query = SqlQueries.Init(connection);

            // Example: description "Nut", no supplier, supplier item number "A1" fails the first
            // three tests and returns the description-only filter.
            if (hasItemDescription & hasSupplier & hasSupplierItemNumber)
            {
                return String.Format(query.InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier_SupplierItemNumber,
                    itemDescription.Replace("'", "''"),
                    (short) EntityType.Item,
                    primarySupplier.Replace("'", "''"),
                    supplierItemNo.Replace("'", "''"));
            }
            if (hasItemDescription & hasSupplier)
            {
                return String.Format(query.InventoryRepository_ItemSummary_FilterBy_ItemDescription_Supplier,
                    itemDescription.Replace("'", "''"),
                    (short) EntityType.Item,
                    primarySupplier.Replace("'", "''"));
            }
            if (hasSupplier & hasSupplierItemNumber)
            {
                return String.Format(query.InventoryRepository_ItemSummary_FilterBy_Supplier_SupplierItemNumber,
                    (short) EntityType.Item,
                    primarySupplier.Replace("'", "''"),
                    supplierItemNo.Replace("'", "''"));
            }
            if (hasItemDescription)
            {
                return String.Format(query.InventoryRepository_ItemSummary_FilterBy_ItemDescriptionOnly,
                    itemDescription.Replace("'", "''"));
            }
            if (hasSupplier)
            {
                return String.Format(query.InventoryRepository_ItemSummary_FilterBy_SupplierOnly,
                    (short) EntityType.Item,
                    primarySupplier.Replace("'", "''"));
            }
            if (hasSupplierItemNumber)
            {
                return String.Format(query.InventoryRepository_ItemSummary_FilterBy_SupplierItemNumberOnly,
                    supplierItemNo.Replace("'", "''"));
            }
            // No filter arguments gives an empty string rather than a template.
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Computes the total on hand quantity of all lines in all bins for a specified inventory item.
        /// </summary>
        /// <param name="itemId">The internal identifier of the inventory item.</param>
        /// <returns>The total on hand quantity of the inventory item.</returns>
        public double GetOnHandQuantity(int itemId)
        {
            // Adds up Quantity over every pool row for the item that is not closed, regardless of
            // location or bin.
            using (var dataContext = CreateEFDataContext())
            {
                var table = (from pool in dataContext.GetTable<PInventoryPool>()
                             where pool.ItemId == itemId && pool.IsClosed == false
                             select new { pool.Quantity })
                             .Sum(l => l.Quantity);
                return table;
            }
        }

        public decimal GetCommittedQuantity(int itemId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Counts units on item lines of sale orders whose status is not closed. The cast
                // to decimal? makes Sum yield null when no lines match, and GetValueOrDefault
                // turns that into 0.
                var table = (from t in dataContext.GetTable<PSaleOrderLineBase>().OfType<PSaleOrderItemLine>()
                            where t.ItemId == itemId && t.SaleOrder.Status != (short) SaleOrderStatus.SaleOrderStatusClosed
                            select (decimal?)t.UnitCount).Sum();
                // No matching lines therefore gives 0 instead of an error.
                return table.GetValueOrDefault();
            }
        }

        public decimal GetCurrentValue(int itemId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var currentValue = 0.0M;
                // Open pool rows whose Type is not 1 contribute quantity times actual cost. The
                // stored purchase value from the inventoried item is added on top of that.
                var qtyPlusAmtTable = from pool in dataContext.GetTable<PInventoryPool>()
                             where pool.ItemId == itemId && pool.Type != 1 && pool.IsClosed == false
                             select new { pool.Quantity, pool.ActualCost };

                // Stored value on hand for purchases. This holds at most whatever rows the
                // inventoried item table has for this item, and they are summed.
                var currentValueTable = (from inventoriedItem in dataContext.GetTable<PInventoriedItem>()
                                        where inventoriedItem.ItemId == itemId
                                        select new { inventoriedItem.CurrentValueOnHandForPurchases });

                // Each ToList call runs the query again. The count checks only decide whether a
                // sum is taken, and an empty set leaves the running value at 0.
                if (currentValueTable.ToList().Count > 0)
                {
                    currentValue = currentValueTable.ToList().Sum(i => i.CurrentValueOnHandForPurchases);
                }
                if (qtyPlusAmtTable.ToList().Count > 0)
                {
                    // Example: open pools of 2 at 5.00 and 3 at 4.00 with a stored value of 10.00
                    // give 10 + 12 + 10 = 32.00.
                    return qtyPlusAmtTable.ToList().Sum(p => (decimal) p.Quantity * p.ActualCost) + currentValue;
                }
                else
                {
                    return currentValue;
                }
            }
        }

        /// <summary>
        /// True when the item appears on any purchase event, purchase order or purchase quote line,
        /// or on the line templates of those three. The || operators stop at the first table with a
        /// match.
        /// </summary>
        public bool HasPurchaseTransactionsByItem(int itemId)
        {
            var found = false;
            using (var dataContext = CreateEFDataContext())
            {
                if ((from i in dataContext.GetTable<PBusinessEventLine>().OfType<PPurchaseEventItemLine>()
                     where i.ItemId == itemId
                     select i).Any() ||
                    (from i in dataContext.GetTable<PBusinessEventLineTemplate>().OfType<PPurchaseEventItemLineTemplate>()
                     where i.ItemId == itemId
                     select i).Any() ||
                    (from i in dataContext.GetTable<PPurchaseOrderLineBase>().OfType<PPurchaseOrderItemLine>()
                     where i.ItemId == itemId
                     select i).Any() ||
                    (from i in dataContext.GetTable<PPurchaseOrderLineTemplateBase>().OfType<PPurchaseOrderItemLineTemplate>()
                     where i.ItemId == itemId
                     select i).Any() ||
                    (from i in dataContext.GetTable<PPurchaseQuoteLineBase>().OfType<PPurchaseQuoteItemLine>()
                     where i.ItemId == itemId
                     select i).Any() ||
                    (from i in dataContext.GetTable<PPurchaseQuoteLineTemplateBase>().OfType<PPurchaseQuoteItemLineTemplate>()
                     where i.ItemId == itemId
                     select i).Any())
                {
                    found = true;
                }
            }
            return found;
        }

        public bool HasInventoryTransactionsByItem(int itemId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Any inventory transaction row for the item is enough; quantities and dates are
                // not checked.
                return (from i in dataContext.GetTable<PInventoryTransaction>()
                        where i.ItemId == itemId
                        select i).Any();
            }
        }

        /// <summary>
        /// Retrieves the quantity on hand of an inventory item across all locations.
        /// </summary>
        /// <param name="itemId">The internal identifier of the inventory item.</param>
        /// <returns>List of ItemLocationSummary objects containing item quantities at each location</returns>
        public IEnumerable<IItemLocationSummary> GetItemLocationSummary(int itemId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Zero-quantity and closed pools are left out, so locations whose open pools are
                // all zero do not appear in the result.
                var query = from pool in dataContext.GetTable<PInventoryPool>()
                            where pool.ItemId == itemId && pool.Quantity != 0 && pool.IsClosed == false
                            select pool;

                // Rows are grouped by location and their quantities summed, and Id is set to the
                // location's RecordID. ToList runs the query before the using block disposes the
                // context.
                return
                    query.GroupBy(pool => new {pool.Location.Identifier, pool.Location.Name, pool.Location.RecordID}).
                        Select(group1 => new ItemLocationSummary
                        {
                            Id = group1.Key.RecordID,
                            LocationId = group1.Key.Identifier,
                            LocationName = group1.Key.Name,
                            Quantity = group1.Sum(l => l.Quantity)
                        }).ToList();
            }
        }

        /// <summary>
        /// Retrieves a list of auto build items with their quantities to be built and built.
        /// </summary>
        /// <returns>List of IAutoBuildItemSummary objects describing the auto build items.</returns>
        public IEnumerable<IAutoBuildItemSummary> GetAutoBuildItemSummary()
        {
            // The id-list overload never forwards null, so null is what distinguishes this call
            // from a filtered one.
            return GetAutoBuildItemSummaryCore(null);
        }

        /// <summary>
        /// Retrieves list of details about the auto build items of a group based on the id list.
        /// </summary>
        /// <param name="itemIdList">The list of the IDs of the group items.</param>
        /// <returns>List of IAutoBuildItemSummary objects describing the auto build items.</returns>
        public IEnumerable<IAutoBuildItemSummary> GetAutoBuildItemSummary(IList<int> itemIdList)
        {
            // A null or empty list returns an empty result without touching the database.
            // Otherwise a copy of the list is passed on.
            if (itemIdList == null || itemIdList.Count() == 0)
            {
                return new List<IAutoBuildItemSummary>();
            }
            return GetAutoBuildItemSummaryCore(itemIdList.ToList());
        }

        /// <summary>
        /// Gets the array of components on an item and their quantities.
        /// </summary>
        /// <param name="autoBuildList">The auto build items.</param>
        /// <returns>List of components on an item and their required quantities.</returns>
        public IEnumerable<IAutoBuildItemComponent> GetAutoBuildItemComponent(IEnumerable<IAutoBuildItemSummary> autoBuildList)
        {
            // Items with nothing to build are skipped. Each other item contributes its scaled
            // component rows followed by one row for the built item, in input order.
            var autoBuildItemComponentList = new List<IAutoBuildItemComponent>();
            foreach (var autoItem in autoBuildList)
            {
                if (autoItem.QuantityToBeBuilt != 0)
                {
                    GetAutoBuildComponentFromDb(autoItem.Id, autoItem).
                        ForEach(autoBuildItemComponentList.Add);
                }
            }
            return autoBuildItemComponentList;
        }

        /// <summary>
        /// Loads the components of one auto-build item, adds on-hand and current value to each, and
        /// scales their quantities. When there is something to build, it also appends a summary row
        /// for the built item. Id on each row is the built item's id, and ItemId is the component's
        /// item.
        /// </summary>
        private IEnumerable<IAutoBuildItemComponent> GetAutoBuildComponentFromDb(int autoBuildId,IAutoBuildItemSummary autoBuildItem)
        {
            var retResult = new List<IAutoBuildItemComponent>();
            using (var dataContext = CreateEFDataContext())
            {
                // The single id is wrapped in a list so the filter is written as a Contains test
                // on BuiltItemId.
                var autoIdList = new List<int> {autoBuildId};
                var query = from ial in dataContext.GetTable<PItemAutoBuildLine>()
                    where autoIdList.Contains(ial.BuiltItemId)
                    select new AutoBuildItemComponent
                    {
                        Id = ial.BuiltItemId,
                        ItemId = ial.InventoriedItem.Item.RecordID,
                        ComponentInventoriedItemId = ial.InventoriedItem.RecordID,
                        ComponentQty = (decimal) ial.ComponentQuantity,
                        ItemNumber = ial.InventoriedItem.Item.ItemNumber,
                        Name = ial.InventoriedItem.Item.ItemName,
                        LastPrice = ial.InventoriedItem.LastPrice
                    };

                var components = query.ToList();

                #region add extra info to the IAutoBuildItemComponent object -> OnHand, CurrentValue
                // On-hand totals for all items with open pools, with zero totals dropped. This is
                // read once per call rather than once per component.
                var allItemIdList = dataContext.GetTable<PInventoryPool>().Where(o => o.IsClosed != true).GroupBy(o => o.ItemId)
                    .Select(g => new
                    {
                        ItemId = g.Key,
                        OnHand = (double?)g.Sum(x => x.Quantity)
                    })
                    .Where(o => o.OnHand != 0)
                    .ToList();

                // Grouping by ItemId leaves one total per key, which is why Single is used below.
                // Items absent from the lookup, with no open pools or a zero total, get 0.
                var itemCurrVals = allItemIdList.ToLookup(x => x.ItemId, x => x.OnHand);

                foreach (var item in components)
                {
                    var itemId = item.ItemId;
                    double? onHand = itemCurrVals.Contains(itemId) ? itemCurrVals[itemId].Single() : 0.00;
                    item.OnHand = onHand;
                    // GetCurrentValue opens its own context for each component while this one is
                    // still open.
                    item.CurrentValue = GetCurrentValue(itemId);
                }
                #endregion

                retResult = components.ToList<IAutoBuildItemComponent>();
            }

            #region Override the AutoBuildQuantity

            // Every row loaded above has Id equal to the built item's id, so the filter matches
            // all components. Each quantity becomes ComponentQty * -(QuantityToBeBuilt /
            // QuantityBuilt). Example: 2 per build, QuantityBuilt 1, QuantityToBeBuilt 5 gives
            // -10, so consumed components come out negative.
            if (autoBuildItem.QuantityToBeBuilt != 0)
            {
                retResult.Where(i => i.Id == autoBuildItem.Id).ToList().ForEach(
                    i =>
                    {
                        const int Direction = -1;
                        // Without a non-zero QuantityBuilt there is no ratio to scale by, so the
                        // component quantity is set to zero and no division by zero occurs.
                        if ((autoBuildItem.QuantityBuilt != null) && (autoBuildItem.QuantityBuilt != 0))
                        {
                            i.ComponentQty = i.ComponentQty*
                                             (Direction*(decimal?) (autoBuildItem.QuantityToBeBuilt/
                                                                    autoBuildItem.QuantityBuilt));
                        }
                        else
                        {
                            i.ComponentQty = new decimal();
                        }
                    });

                // The built item's row is added after scaling, because its unit cost is derived
                // from the scaled component rows.
                retResult.Add(GenAutoBuildItemComponent(autoBuildItem, retResult));
            }

            #endregion

            return retResult;
        }

        /// <summary>
        /// Create Auto Build Item Component
        /// </summary>
        private static IAutoBuildItemComponent GenAutoBuildItemComponent(IAutoBuildItemSummary autoBuildItem,
            IEnumerable<IAutoBuildItemComponent> list)
        {
            // A null summary returns an empty component. Otherwise the summary's fields are
            // copied, and ComponentQty becomes the quantity to be built.
            var abic = new AutoBuildItemComponent();

            if (autoBuildItem != null)
            {
                abic.Id = autoBuildItem.Id;
                abic.ItemId = autoBuildItem.ItemId;
                abic.ItemNumber = autoBuildItem.ItemNumber;
                abic.ComponentInventoriedItemId = autoBuildItem.ItemId;
                abic.ComponentQty = (decimal?) autoBuildItem.QuantityToBeBuilt;
                abic.Name = autoBuildItem.Name;
                abic.OnHand = autoBuildItem.OnHand;
                abic.LocationId = autoBuildItem.LocationId;
                // Component quantities are negative after scaling, so negating them gives positive
                // costs, each rounded to cents before summing. Example: -10 at 1.50 and -5 at 2.00
                // total 25.00, and dividing by 5 to be built gives 5.00 per unit.
                abic.UnitCost = list.Sum(x => Math.Round((x.UnitCost*-(x.ComponentQty ?? 0.0m)), 2));
                // The divisor is the quantity to be built, which the caller only passes when it is
                // non-zero.
                abic.UnitCost = abic.UnitCost/Convert.ToDecimal(abic.ComponentQty);
            }
            return abic;
        }

        #region Inventory Adjustment
        /// <summary>
        /// Value of the item at asAtDate. It starts from the latest yearly activity record for the
        /// fiscal year or earlier, adds the period movements before the current period, then adds
        /// transactions dated from the first of asAtDate's month up to, but not including,
        /// asAtDate. The is13 flag only affects how DateUtility works out the year and period.
        /// </summary>
        public decimal GetItemBeginningBalance(int itemId, DateTime asAtDate, bool is13)
        {
            var retResult = 0.00M;

            int fromYear;
            int periods;

            var currentCompanyFile = CompanyFile;
            var companyFileAccountingProperties = currentCompanyFile.AccountingProperties;
            // This yields the fiscal year index and the period number that asAtDate falls in.
            DateUtility.GetFinancialYearAndPeriod(asAtDate, is13,
                                                  companyFileAccountingProperties.LastFiscalMonth,
                                                  companyFileAccountingProperties.CurrentFiscalYear, out fromYear, out periods);

            var fromDate = DateUtility.GetFirstDayOfThisMonth(asAtDate);
            using (var dataContext = CreateEFDataContext())
            {
                // The latest activity year not after fromYear. A later year is never used.
                var itemActivity = dataContext.GetTable<PItemActivity>().Where(ia => ia.ItemId == itemId && ia.YearIndex <= fromYear)
                    .OrderByDescending(ia => ia.YearIndex)
                    .FirstOrDefault();

                if (itemActivity != null)
                {
                    retResult += itemActivity.Balance;
                    // An earlier year contributes all 13 periods. The same year contributes only
                    // the periods before the current one, so period 4 adds Period1 to Period3, and
                    // period 0 gives -1 and adds nothing.
                    periods = itemActivity.YearIndex < fromYear ? 13 : (periods - 1);

                    if (periods >= 0)
                    {
                        // The switch has no case past 12, so at most 13 period values are ever
                        // added.
                        for (var i = 0; i < periods; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    retResult += itemActivity.Period1;
                                    break;
                                case 1:
                                    retResult += itemActivity.Period2;
                                    break;
                                case 2:
                                    retResult += itemActivity.Period3;
                                    break;
                                case 3:
                                    retResult += itemActivity.Period4;
                                    break;
                                case 4:
                                    retResult += itemActivity.Period5;
                                    break;
                                case 5:
                                    retResult += itemActivity.Period6;
                                    break;
                                case 6:
                                    retResult += itemActivity.Period7;
                                    break;
                                case 7:
                                    retResult += itemActivity.Period8;
                                    break;
                                case 8:
                                    retResult += itemActivity.Period9;
                                    break;
                                case 9:
                                    retResult += itemActivity.Period10;
                                    break;
                                case 10:
                                    retResult += itemActivity.Period11;
                                    break;
                                case 11:
                                    retResult += itemActivity.Period12;
                                    break;
                                case 12:
                                    retResult += itemActivity.Period13;
                                    break;
                            }
                        }
                    }
                }
                // The range is half-open, so transactions dated exactly at asAtDate are excluded.
                var result = dataContext.GetTable<PInventoryTransaction>().
                    Where(tr => tr.ItemId == itemId && tr.TransactionDate >= fromDate && tr.TransactionDate < asAtDate);

                // Each transaction adds quantity times unit amount, summed in memory after ToList.
                retResult += (from v in (result.ToList()) select ((decimal) v.Quantity*v.UnitAmount)).Sum();

            }

            return retResult;
        }

        /// <summary>
        /// Returns the input account ids that no journal line references. Except also removes
        /// duplicates, so [5,7,7,9] with journal lines only for 7 gives [5,9].
        /// </summary>
        public IList<int> CheckNewAccount(IList<int> accountIdList)
        {

            using (var dataContext = CreateEFDataContext())
            {
                var myList = accountIdList.ToList();

                // Only ids from the input are fetched, distinct, and cast to int for comparison.
                var invDistinctList = dataContext.GetTable<PJournalLine>().Where( a => myList.Contains((int)a.AccountRecordId)).Select( a => (int)a.AccountRecordId).Distinct().ToList();

                return myList.Except(invDistinctList).ToList();
            }
        }

        /// <summary>
        /// Returns the input item ids with no inventory transaction, keeping their order and any
        /// duplicates. For example, [3,4,4] with transactions only for 3 gives [4,4].
        /// </summary>
        public IList<int> CheckNewItem(IList<int> itemIdList)
        {
            using (var dataContext = CreateEFDataContext())
            {
                var myList = itemIdList.ToList();

                // All matching transactions are loaded into memory and then grouped by item, so
                // each group key is an item id that has history.
                var invTransList = (from t in dataContext.GetTable<PInventoryTransaction>().Where(a => myList.Contains(a.ItemId)).ToList()
                                    group t by t.ItemId);

                // When no input item has history, the caller's own list instance is returned, not
                // a copy.
                if (invTransList.Count() <= 0) return itemIdList;

                var invTransDistinctList = new List<int>();
                invTransList.ToList().ForEach(x => invTransDistinctList.Add(x.Key));

                var listOfNewIdList = (from inv in itemIdList where !invTransDistinctList.Contains(inv) select new { inv });

                // Every item having history gives a new empty list.
                if (listOfNewIdList.Count() <= 0) return new List<int>();

                var retList = new List<int>();

                listOfNewIdList.ToList().ForEach(x => retList.Add(x.inv));

                return retList;
            }
        }

        #endregion
    }
}
