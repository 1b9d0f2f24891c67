using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A component of an item that is built: how many of it a build takes, and its stock and cost.
    /// </summary>
    public class AutoBuildItemComponent : IAutoBuildItemComponent
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        public int ComponentInventoriedItemId { get; set; }

        public decimal? ComponentQty { get; set; }

        public string ItemNumber { get; set; }

        public string Name { get; set; }

        public decimal LastPrice { get; set; }

        public double? OnHand { get; set; }

        public decimal CurrentValue { get; set; }

        public int? LocationId { get; set; }

        public decimal UnitCost { get; set; }
    }
}
