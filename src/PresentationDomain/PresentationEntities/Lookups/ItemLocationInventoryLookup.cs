using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The quantity of an item on hand at a location; Id is the item.
    /// </summary>
    public class ItemLocationInventoryLookup : IItemLocationInventoryLookup
    {
        public int Id { get; set; }

        public int LocationId { get; set; }

        public double OnHand { get; set; }
    }
}
