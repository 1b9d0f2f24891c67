using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An inventoried item whose quantity on hand has fallen below its restocking level.
    /// </summary>
    public class StockAlertList : IStockAlertList
    {
        public int ItemId { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public bool IsActive { get; set; }

        public double OnHand { get; set; }

        public double MinimumLevel { get; set; }

        public double? DefaultReorderQuantity { get; set; }

        public double Shortfall { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>True when the item is bought (it can be ordered).</summary>
        public bool IsOrder { get; set; }

        /// <summary>True when the item is built from components.</summary>
        public bool IsBuild { get; set; }

        public decimal Committed { get; set; }

        public double RestockLevel { get; set; }

        public decimal OnOrder { get; set; }

        public int? SupplierId { get; set; }

        public string SupplierName { get; set; }

        public string BuyingUnitOfMeasure { get; set; }

        public decimal NumberOfItemsPerBuyingUnit { get; set; }

        /// <summary>On hand and on order, less committed.</summary>
        public decimal Available { get; set; }

        /// <summary>The buying unit with the number of items in it, e.g. "box (10)".</summary>
        public string UnitOfMeasure { get; set; }

        public decimal RecommendedReorderQuantity { get; set; }
    }
}
