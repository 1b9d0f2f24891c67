namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Which end of the item sales the top selling items graph shows.
    /// </summary>
    public enum SellingItemsDisplayOptions
    {
        /// <summary>The ten items sold for the most.</summary>
        BestSellingByValue,

        /// <summary>The ten items sold for the least.</summary>
        WorstSellingByValue
    }
}
