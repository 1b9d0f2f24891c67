using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An inventoried item with its quantity on hand and average cost, for counting inventory.
    /// </summary>
    public class CountInventorySummary : ICountInventorySummary
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public string BuyingUnitOfMeasure { get; set; }

        public double OnHand { get; set; }

        public decimal AverageCost { get; set; }
    }
}
