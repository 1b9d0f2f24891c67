/*
 * Internal data holders used while assembling inventory reports, plus an equality comparer for
 * item register detail rows. StockAlertPrecursorData carries raw received, ordered and committed
 * quantities with per-unit counts for an item, and StockAlertData carries the figures for a stock
 * alert, including on-hand, on-order, committed and restock level. The smaller Info classes each
 * bundle a few display fields, and RptItemRegisterDetailComparer treats two detail rows as the
 * same when business event, item, job and location all match.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    internal class StockAlertPrecursorData
    {
        public int Id { get; set; }
        public PItem ItemDetails { get; set; }
        public decimal NonRecieved { get; set; }
        public decimal Recieved { get; set; }
        public decimal OnOrderQuantity { get; set; }
        public decimal CommittedQuantity { get; set; }
        public decimal RestockLevel { get; set; }
        public decimal NumberOfItemsPerBuyingUnit { get; set; }
        public decimal NumberOfItemsPerSellingUnit { get; set; }
    }

    internal class StockAlertData
    {
        public int Id { get; set; }
        public IRptItemSummary ItemDetails { get; set; }
        public bool IsOrdered { get; set; }
        /// <summary>
        /// OnHand is a double while the other quantities here are decimal, so moving values between
        /// them needs an explicit conversion.
        /// </summary>
        public double OnHand { get; set; }
        public decimal OnOrder { get; set; }
        public decimal Committed { get; set; }
        public PCard Supplier { get; set; }
        public bool IsBuild { get; set; }
        public decimal RestockLevel { get; set; }
    }

    internal class ItemInfo
    {
        public string ItemName { get; set; }
        public string ItemNumber { get; set; }
        public string ItemDescription { get; set; }
        public string CustomList1 { get; set; }
        public string CustomList2 { get; set; }
        public string CustomList3 { get; set; }
        public string CustomField1 { get; set; }
        public string CustomField2 { get; set; }
        public string CustomField3 { get; set; }
        public decimal StandardCost { get; set; }
    }

    internal class JobInfo
    {
        public VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs.RptJob Job { get; set; }        
    }
    internal class TaxInfo
    {
        public int TaxType { get; set; }
    }
    internal class LocationInfo
    {
        public string LocationIdentifier { get; set; }
        public string LocationName { get; set; }
    }
    internal class InventoryTransInfo
    {
        public int BusinessEventId { get; set; }
        public double Amount { get; set; }
    }
    internal class AccountInfo
    {
        public string FormattedAccountNo { get; set; }
        public string AccountName { get; set; }
    }
    internal class CategoryInfo
    {
        public string CategoryNumber { get; set; }
        public string CategoryName { get; set; }
    }

    internal class RptItemRegisterDetailComparer : IEqualityComparer<RptItemsRegisterDetail>
    {
        public bool Equals(RptItemsRegisterDetail x, RptItemsRegisterDetail y)
        {
            // Null on either side, including both null, compares unequal, so null rows are never
            // treated as duplicates of each other.
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;

            return x.BusinessEventId == y.BusinessEventId && x.ItemId == y.ItemId && x.JobId == y.JobId && x.LocationId == y.LocationId;
        }

        /// <summary>
        /// Hashing on BusinessEventId alone stays consistent with Equals, since equal rows share
        /// that id; rows of one event with different items land in the same bucket and Equals tells
        /// them apart. Example: event 5 with items 1 and 2 hash alike, yet both survive Distinct.
        /// </summary>
        public int GetHashCode(RptItemsRegisterDetail obj)
        {
            return obj.BusinessEventId.GetHashCode();
        }
    }
}
