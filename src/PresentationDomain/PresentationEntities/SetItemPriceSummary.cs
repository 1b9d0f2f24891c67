using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A sold item with its current price and costs, for setting item prices.
    /// </summary>
    public class SetItemPriceSummary : ISetItemPriceSummary
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public string SellingUnitOfMeasure { get; set; }

        public decimal CurrentPrice { get; set; }

        public decimal AverageCost { get; set; }

        public decimal LastPurchasePrice { get; set; }
    }
}
