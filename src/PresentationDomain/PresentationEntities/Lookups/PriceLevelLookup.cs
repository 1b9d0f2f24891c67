using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A price level as a pick list shows it.
    /// </summary>
    public class PriceLevelLookup : IPriceLevelLookup
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int Index { get; set; }

        public bool IsSystem { get; set; }

        public byte[] ChangeCtr { get; set; }

        /// <summary>
        /// Columns of the PriceLevel table under their own names, set by a query that reads whole rows.
        /// </summary>
        private int LevelIndex
        {
            set { Index = value; }
        }
    }
}
