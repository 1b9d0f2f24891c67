using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An item that is built from components, with how many to build to reach its restocking level.
    /// </summary>
    public class AutoBuildItemSummary : IAutoBuildItemSummary
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        public string ItemNumber { get; set; }

        public string Name { get; set; }

        public double? OnHand { get; set; }

        public double MinimumLevel { get; set; }

        public double? QuantityBuilt { get; set; }

        public double QuantityToBeBuilt { get; set; }

        public int? LocationId { get; set; }
    }
}
