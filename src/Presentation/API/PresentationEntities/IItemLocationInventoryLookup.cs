namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The quantity of an item on hand at a location; Id is the item.
    /// </summary>
    public interface IItemLocationInventoryLookup : ILookupKey
    {
        int LocationId { get; }

        double OnHand { get; }
    }
}
