/*
 * Lists one item's values in groups. Yes/no flags are strings, and accounts, locations, tax codes
 * and supplier are referred to by string id. Then come three custom fields, three custom lists,
 * and the selling and buying values. Selling prices form a grid of five quantity breaks,
 * QuantityBreak1 to QuantityBreak5, each with six prices for levels A to F named
 * PriceLevelXBreakN. Quantities are nullable doubles and prices nullable decimals.
 */
namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One item with its selling, buying, inventory and custom values as the export writes it.
    /// </summary>
    public interface IItemDetail
    {
        string ItemNumber { get; set; }

        string ItemName { get; set; }

        string ItemDescription { get; set; }

        string UseItemDescriptionOnSalesPurchases { get; set; }

        string IsInventoried { get; set; }

        string IsPurchased { get; set; }

        string IsSold { get; set; }

        string IsInactive { get; set; }

        string CostOfSalesAccountId { get; set; }

        string IncomeAccountId { get; set; }

        string AssetAccountId { get; set; }

        string CustomFieldValue1 { get; set; }

        string CustomFieldValue2 { get; set; }

        string CustomFieldValue3 { get; set; }

        string CustomListValue1 { get; set; }

        string CustomListValue2 { get; set; }

        string CustomListValue3 { get; set; }

        string DefaultReceiveLocationId { get; set; }

        string DefaultSellLocationId { get; set; }

        /// <summary>
        /// Like the other quantities of the item, a nullable double.
        /// </summary>
        double? RestockingAlertLevel { get; set; }

        /// <summary>
        /// A nullable decimal, as are all the price-level prices.
        /// </summary>
        decimal? BaseSellingPrice { get; set; }

        string SellingUnitOfMeasure { get; set; }

        string SellTaxCodeId { get; set; }

        string IsInclusive { get; set; }

        /// <summary>
        /// A plain int, where the neighbouring tax flag IsInclusive is text.
        /// </summary>
        int CalcSalesTaxOn { get; set; }

        double? NumberItemsPerSellingUnit { get; set; }

        /// <summary>
        /// Quantity of the first break; PriceLevelABreak1 to PriceLevelFBreak1 below are its six
        /// prices.
        /// </summary>
        double? QuantityBreak1 { get; set; }

        decimal? PriceLevelABreak1 { get; set; }

        decimal? PriceLevelBBreak1 { get; set; }

        decimal? PriceLevelCBreak1 { get; set; }

        decimal? PriceLevelDBreak1 { get; set; }

        decimal? PriceLevelEBreak1 { get; set; }

        decimal? PriceLevelFBreak1 { get; set; }

        /// <summary>
        /// Second break, with PriceLevelABreak2 to PriceLevelFBreak2.
        /// </summary>
        double? QuantityBreak2 { get; set; }

        decimal? PriceLevelABreak2 { get; set; }

        decimal? PriceLevelBBreak2 { get; set; }

        decimal? PriceLevelCBreak2 { get; set; }

        decimal? PriceLevelDBreak2 { get; set; }

        decimal? PriceLevelEBreak2 { get; set; }

        decimal? PriceLevelFBreak2 { get; set; }

        /// <summary>
        /// Third break, with the Break3 prices.
        /// </summary>
        double? QuantityBreak3 { get; set; }

        decimal? PriceLevelABreak3 { get; set; }

        decimal? PriceLevelBBreak3 { get; set; }

        decimal? PriceLevelCBreak3 { get; set; }

        decimal? PriceLevelDBreak3 { get; set; }

        decimal? PriceLevelEBreak3 { get; set; }

        decimal? PriceLevelFBreak3 { get; set; }

        /// <summary>
        /// Fourth break, with the Break4 prices.
        /// </summary>
        double? QuantityBreak4 { get; set; }

        decimal? PriceLevelABreak4 { get; set; }

        decimal? PriceLevelBBreak4 { get; set; }

        decimal? PriceLevelCBreak4 { get; set; }

        decimal? PriceLevelDBreak4 { get; set; }

        decimal? PriceLevelEBreak4 { get; set; }

        decimal? PriceLevelFBreak4 { get; set; }

        /// <summary>
        /// Fifth and last break, with the Break5 prices.
        /// </summary>
        double? QuantityBreak5 { get; set; }

        decimal? PriceLevelABreak5 { get; set; }

        decimal? PriceLevelBBreak5 { get; set; }

        decimal? PriceLevelCBreak5 { get; set; }

        decimal? PriceLevelDBreak5 { get; set; }

        decimal? PriceLevelEBreak5 { get; set; }

        decimal? PriceLevelFBreak5 { get; set; }

        /// <summary>
        /// The only non-nullable decimal among the item's prices and costs.
        /// </summary>
        decimal StandardCost { get; set; }

        string SupplierItemNumber { get; set; }

        string BuyingUnitOfMeasure { get; set; }

        double? NumberItemsPerBuyingUnit { get; set; }

        double? DefaultReorderQuantity { get; set; }

        /// <summary>
        /// The supplier by string id; the buying tax code follows in the same form.
        /// </summary>
        string SupplierId { get; set; }

        string BuyTaxCodeId { get; set; }
    }
}
