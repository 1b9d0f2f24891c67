using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An item in the item list: whether it is sold, bought and inventoried, its supplier and its price.
    /// </summary>
    public class ItemSummary : IItemSummary
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public string ItemDescription { get; set; }

        public bool IsInactive { get; set; }

        public bool IsSold { get; set; }

        public bool IsBought { get; set; }

        public bool IsInventoried { get; set; }

        public int? SupplierId { get; set; }

        public string SupplierName { get; set; }

        public string SupplierItemNumber { get; set; }

        public decimal? BaseSellingPrice { get; set; }

        public double QuantityOnHand { get; set; }
    }
}
