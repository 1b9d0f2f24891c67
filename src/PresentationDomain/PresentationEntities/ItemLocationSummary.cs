using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The quantity of an item on hand at one location.
    /// </summary>
    public class ItemLocationSummary : IItemLocationSummary
    {
        public int Id { get; set; }

        public string LocationId { get; set; }

        public string LocationName { get; set; }

        public double Quantity { get; set; }
    }
}
