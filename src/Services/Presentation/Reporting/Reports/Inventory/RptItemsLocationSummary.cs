/*
 * Holds one row of an items-by-location report, pairing an item's total QuantityOnHand with its
 * quantity at one location in LocationOnHand. Both are independent settable doubles; nothing here
 * checks that they agree.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    [Serializable]
    public class RptItemsLocationSummary :
        VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory.IRptItemsLocationSummary
    {
        public int Id { get; set; }
        public string ItemNumber { get; set; }
        public string ItemName { get; set; }
        public int ItemId { get; set; }
        public double QuantityOnHand { get; set; }

        public string LocationIdentifier { get; set; }
        public string LocationName { get; set; }
        public int LocationId { get; set; }
        public double LocationOnHand { get; set; }
        public string CustomList1 { get; set; }
        public string CustomList2 { get; set; }
        public string CustomList3 { get; set; }
        public bool IsActive { get; set; }
    }
}
