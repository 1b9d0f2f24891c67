namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The quantity of an item on hand at one location.
    /// </summary>
    public interface IItemLocationSummary
    {
        int Id { get; }

        string LocationId { get; }

        string LocationName { get; }

        double Quantity { get; }
    }
}
