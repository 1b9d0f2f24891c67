namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A component of an item that is built: how many of it a build takes, and its stock and cost.
    /// </summary>
    public interface IAutoBuildItemComponent
    {
        int Id { get; }

        int ItemId { get; }

        int ComponentInventoriedItemId { get; }

        decimal? ComponentQty { get; set; }

        string ItemNumber { get; }

        string Name { get; }

        decimal LastPrice { get; }

        double? OnHand { get; }

        decimal CurrentValue { get; }

        int? LocationId { get; }

        decimal UnitCost { get; }
    }
}
