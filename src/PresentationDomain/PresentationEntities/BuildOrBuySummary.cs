using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// Whether an item is to be built or bought for a quantity at a location.
    /// </summary>
    public class BuildOrBuySummary : IBuildOrBuySummary
    {
        public BuildOrBuySummary(int itemId, int locationId, decimal quantity)
        {
            ItemId = itemId;
            LocationId = locationId;
            Quantity = quantity;
        }

        public int ItemId { get; private set; }

        public int LocationId { get; private set; }

        public decimal Quantity { get; private set; }
    }
}
