/*
 * Lays out an item's price matrix as flat properties rather than a collection. It has five
 * quantity breaks and, for each break, one price for each level A to F, thirty prices in all.
 * Every break and price is nullable, so code that walks the matrix must handle missing values.
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// The price matrix of an item: up to five quantity breaks, each with a price per price level.
    /// </summary>
    public interface IRptPriceMatrix
    {
        int ItemId { get; }

        /// <summary>
        /// Breaks are double? and prices decimal?, so mixing a break with a price needs a
        /// conversion.
        /// </summary>
        double? QuantityBreak1 { get; }

        double? QuantityBreak2 { get; }

        double? QuantityBreak3 { get; }

        double? QuantityBreak4 { get; }

        double? QuantityBreak5 { get; }

        /// <summary>
        /// Prices are named by level, then break: PriceLevelCBreak2, for example, is level C at the
        /// second break and pairs with QuantityBreak2.
        /// </summary>
        decimal? PriceLevelABreak1 { get; }

        decimal? PriceLevelBBreak1 { get; }

        decimal? PriceLevelCBreak1 { get; }

        decimal? PriceLevelDBreak1 { get; }

        decimal? PriceLevelEBreak1 { get; }

        decimal? PriceLevelFBreak1 { get; }

        decimal? PriceLevelABreak2 { get; }

        decimal? PriceLevelBBreak2 { get; }

        decimal? PriceLevelCBreak2 { get; }

        decimal? PriceLevelDBreak2 { get; }

        decimal? PriceLevelEBreak2 { get; }

        decimal? PriceLevelFBreak2 { get; }

        decimal? PriceLevelABreak3 { get; }

        decimal? PriceLevelBBreak3 { get; }

        decimal? PriceLevelCBreak3 { get; }

        decimal? PriceLevelDBreak3 { get; }

        decimal? PriceLevelEBreak3 { get; }

        decimal? PriceLevelFBreak3 { get; }

        decimal? PriceLevelABreak4 { get; }

        decimal? PriceLevelBBreak4 { get; }

        decimal? PriceLevelCBreak4 { get; }

        decimal? PriceLevelDBreak4 { get; }

        decimal? PriceLevelEBreak4 { get; }

        decimal? PriceLevelFBreak4 { get; }

        /// <summary>
        /// Adding a sixth break would need one break property and six prices; adding a level would
        /// need five prices.
        /// </summary>
        decimal? PriceLevelABreak5 { get; }

        decimal? PriceLevelBBreak5 { get; }

        decimal? PriceLevelCBreak5 { get; }

        decimal? PriceLevelDBreak5 { get; }

        decimal? PriceLevelEBreak5 { get; }

        decimal? PriceLevelFBreak5 { get; }
    }
}
