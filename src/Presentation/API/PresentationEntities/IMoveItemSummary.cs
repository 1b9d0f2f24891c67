namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The quantity of an item on hand at one location, for moving items between locations.
    /// </summary>
    public interface IMoveItemSummary
    {
        int Id { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        int LocationId { get; }

        string LocationIdentifier { get; }

        string LocationName { get; }

        double OnHand { get; }
    }
}
