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
    }
}
