using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// A sold, inventoried item as the stock alert reports read it: its restocking level, units,
    /// primary supplier and the supplier's notes, first address and terms.
    /// </summary>
    internal class StockAlertItem
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public bool IsInactive { get; set; }

        /// <summary>True when the item is bought (it has buying details).</summary>
        public bool IsOrdered { get; set; }

        /// <summary>True when the item is built from components (auto-build).</summary>
        public bool IsBuild { get; set; }

        public decimal MinRestockLevel { get; set; }

        public string BuyingUnitOfMeasure { get; set; }

        /// <summary>Items in one buying unit; 1 when the item has no buying details.</summary>
        public decimal NumberOfItemsPerBuyingUnit { get; set; }

        /// <summary>Items in one selling unit; 1 when not set.</summary>
        public decimal NumberOfItemsPerSellingUnit { get; set; }

        public double? DefaultReorderQuantity { get; set; }

        public int? SupplierId { get; set; }

        public PCard Card { get; set; }

        public string SupplierName { get; set; }

        public string Notes { get; set; }

        public RptAddresses Address { get; set; }

        /// <summary>The supplier's credit terms, as "type, days" (empty without a supplier).</summary>
        public string Terms { get; set; }

        public RptItemSummary ItemSummary { get; set; }
    }
}
