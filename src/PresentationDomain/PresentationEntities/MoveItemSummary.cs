using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The quantity of an item on hand at one location, for moving items between locations.
    /// </summary>
    public class MoveItemSummary : IMoveItemSummary
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public int LocationId { get; set; }

        public string LocationIdentifier { get; set; }

        public string LocationName { get; set; }

        public double OnHand { get; set; }
    }
}
