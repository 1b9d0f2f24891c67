namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An item that is built from components, with how many to build to reach its restocking level.
    /// </summary>
    public interface IAutoBuildItemSummary
    {
        int Id { get; }

        int ItemId { get; }

        string ItemNumber { get; }

        string Name { get; }

        double? OnHand { get; }

        double MinimumLevel { get; }

        double? QuantityBuilt { get; }

        double QuantityToBeBuilt { get; }

        int? LocationId { get; }
    }
}
