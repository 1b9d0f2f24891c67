/*
 * Exposes inventory read operations to service callers by forwarding each call to a
 * PresentationInventoryRepository built over the company file. A new repository is created for
 * every call, so the company file given to the constructor is the only state shared between calls.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Registers the class as the IPresentationInventoryService implementation for
    /// ProductCode.Ledger in ComplianceRegion.Default and marks that interface as its endpoint
    /// contract.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationInventoryService), ProductCode.Ledger, ComplianceRegion.Default)]
    [EndpointContract(typeof(IPresentationInventoryService))]
    public class PresentationInventoryService : IPresentationInventoryService
    {
        /// <summary>
        /// The company file is the only state kept, and every repository this service creates is
        /// given it.
        /// </summary>
        public PresentationInventoryService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Read through CompanyFile on each access rather than stored separately.
        /// </summary>
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// itemId may be null; it is handed to the repository unchanged along with the date range.
        /// </summary>
        public IEnumerable<IItemRegisterSummary> GetItemRegisterItemList(DateTime fromDate, DateTime toDate, int? itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).GetItemRegisterItemList(fromDate, toDate, itemId);
        }

        public double GetOnHandOfLastSelectedDate(DateTime toDate, int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).GetOnHandOfLastSelectedDate(toDate, itemId);
        }

        public decimal GetCurrentValueOfLastSelectedDate(DateTime toDate, int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).GetCurrentValueOfLastSelectedDate(toDate, itemId);
        }

        /// <summary>
        /// Forwards to the repository's GetItemList2, passing the item type and the three text
        /// filters exactly as given.
        /// </summary>
        public IEnumerable<IItemSummary> GetItemList(ItemType itemType, string itemDescription, string primarySupplier, string supplierItemNo)
        {
            return new PresentationInventoryRepository(CompanyFile).GetItemList2(itemType, itemDescription, primarySupplier, supplierItemNo);
        }

        public IEnumerable<ISetItemPriceSummary> GetSetItemPricesList()
        {
            return new PresentationInventoryRepository(CompanyFile).GetSetItemPricesList();
        }

        /// <summary>
        /// On-hand quantity is returned as a double, while committed quantity, on-order quantity
        /// and current value are decimals; each value comes straight from the repository.
        /// </summary>
        public double GetOnHandQuantity(int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).GetOnHandQuantity(itemId);
        }

        public decimal GetCommittedQuantity(int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).GetCommittedQuantity(itemId);
        }

        public decimal GetOnOrderQuantity(int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).GetOnOrderQuantity(itemId);
        }

        public decimal GetCurrentValue(int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).GetCurrentValue(itemId);
        }

        public bool HasSaleTransactionsByItem(int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).HasInventoryTransactionsByItem(itemId);
        }

        public bool HasPurchaseTransactionsByItem(int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).HasPurchaseTransactionsByItem(itemId);
        }

        public bool HasInventoryTransactionsByItem(int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).HasInventoryTransactionsByItem(itemId);
        }

        public IEnumerable<IItemLocationSummary> GetItemLocationSummary(int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).GetItemLocationSummary(itemId);
        }

        public IEnumerable<IItemCopyFromSummary> GetItemToCopyFromList(int itemId)
        {
            return new PresentationInventoryRepository(CompanyFile).GetItemToCopyFromList(itemId);
        }

        public IEnumerable<IAutoBuildItemSummary> GetAutoBuildItemSummary()
        {
            return new PresentationInventoryRepository(CompanyFile).GetAutoBuildItemSummary();
        }
        /// <summary>
        /// Overload that passes a list of item ids to the repository instead of asking for the full
        /// summary.
        /// </summary>
        public IEnumerable<IAutoBuildItemSummary> GetAutoBuildItemSummary(IList<int> ItemIdList)
        {
            return new PresentationInventoryRepository(CompanyFile).GetAutoBuildItemSummary(ItemIdList);
        }

        /// <summary>
        /// Takes auto-build summaries, such as those GetAutoBuildItemSummary returns, and hands
        /// them to the repository to get their components.
        /// </summary>
        public IEnumerable<IAutoBuildItemComponent> GetAutoBuildItemComponent(IEnumerable<IAutoBuildItemSummary> AutoBuildList)
        {
            return new PresentationInventoryRepository(CompanyFile).GetAutoBuildItemComponent(AutoBuildList);
        }

        public IEnumerable<IMoveItemSummary> GetMoveItemList()
        {
            return new PresentationInventoryRepository(CompanyFile).GetMoveItemList();
        }

        /// <summary>
        /// The is13 flag is passed through unchanged together with the item id and the as-at date.
        /// </summary>
        public decimal GetItemBeginningBalance(int itemId, DateTime asAtDate, bool is13)
        {
            return new PresentationInventoryRepository(CompanyFile).GetItemBeginningBalance(itemId, asAtDate, is13);
        }

        public IEnumerable<ICountInventorySummary> GetCountInventorySummary()
        {
            return new PresentationInventoryRepository(CompanyFile).GetCountInventorySummary();
        }
        /// <summary>
        /// CheckNewAccount and CheckNewItem both hand an id list to the repository and return the
        /// list of ids it gives back.
        /// </summary>
        public IList<int> CheckNewAccount(IList<int> AccountIdList)
        {

            return new PresentationInventoryRepository(CompanyFile).CheckNewAccount(AccountIdList);
        }

        public IList<int> CheckNewItem(IList<int> ItemIdList)
        {
            return new PresentationInventoryRepository(CompanyFile).CheckNewItem(ItemIdList);
        }

    }
}
