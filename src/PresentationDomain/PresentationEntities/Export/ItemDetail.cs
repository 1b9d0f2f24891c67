/*
 * Holds one item's export row: identity and flags, linked accounts, custom fields and lists,
 * default locations, selling terms with up to five quantity breaks priced at six levels A to F,
 * and buying terms. Every property is settable and unchecked. Flags are strings, quantities are
 * nullable doubles and prices nullable decimals, so an unset break reads as null rather than zero.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One item with its selling, buying, inventory and custom values as the export writes it.
    /// </summary>
    public class ItemDetail : IItemDetail
    {
        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public string ItemDescription { get; set; }

        public string UseItemDescriptionOnSalesPurchases { get; set; }

        /// <summary>
        /// The inventoried, purchased, sold and inactive flags are strings, not bools.
        /// </summary>
        public string IsInventoried { get; set; }

        public string IsPurchased { get; set; }

        public string IsSold { get; set; }

        public string IsInactive { get; set; }

        public string CostOfSalesAccountId { get; set; }

        public string IncomeAccountId { get; set; }

        public string AssetAccountId { get; set; }

        public string CustomFieldValue1 { get; set; }

        public string CustomFieldValue2 { get; set; }

        public string CustomFieldValue3 { get; set; }

        public string CustomListValue1 { get; set; }

        public string CustomListValue2 { get; set; }

        public string CustomListValue3 { get; set; }

        public string DefaultReceiveLocationId { get; set; }

        public string DefaultSellLocationId { get; set; }

        /// <summary>
        /// Quantities in this class use double while money uses decimal, so arithmetic that mixes
        /// the two needs an explicit cast.
        /// </summary>
        public double? RestockingAlertLevel { get; set; }

        public decimal? BaseSellingPrice { get; set; }

        public string SellingUnitOfMeasure { get; set; }

        public string SellTaxCodeId { get; set; }

        public string IsInclusive { get; set; }

        /// <summary>
        /// A plain int that reads 0 when unset, unlike the nullable values around it.
        /// </summary>
        public int CalcSalesTaxOn { get; set; }

        public double? NumberItemsPerSellingUnit { get; set; }

        /// <summary>
        /// Break 1 of five; each break pairs one quantity with one price per level, for example
        /// QuantityBreak1 with PriceLevelABreak1 through PriceLevelFBreak1.
        /// </summary>
        public double? QuantityBreak1 { get; set; }

        public decimal? PriceLevelABreak1 { get; set; }

        public decimal? PriceLevelBBreak1 { get; set; }

        public decimal? PriceLevelCBreak1 { get; set; }

        public decimal? PriceLevelDBreak1 { get; set; }

        public decimal? PriceLevelEBreak1 { get; set; }

        public decimal? PriceLevelFBreak1 { get; set; }

        /// <summary>
        /// Break 2 follows the same pattern, and the class does not check that break quantities
        /// rise from one break to the next.
        /// </summary>
        public double? QuantityBreak2 { get; set; }

        public decimal? PriceLevelABreak2 { get; set; }

        public decimal? PriceLevelBBreak2 { get; set; }

        public decimal? PriceLevelCBreak2 { get; set; }

        public decimal? PriceLevelDBreak2 { get; set; }

        public decimal? PriceLevelEBreak2 { get; set; }

        public decimal? PriceLevelFBreak2 { get; set; }

        public double? QuantityBreak3 { get; set; }

        public decimal? PriceLevelABreak3 { get; set; }

        public decimal? PriceLevelBBreak3 { get; set; }

        public decimal? PriceLevelCBreak3 { get; set; }

        public decimal? PriceLevelDBreak3 { get; set; }

        public decimal? PriceLevelEBreak3 { get; set; }

        public decimal? PriceLevelFBreak3 { get; set; }

        public double? QuantityBreak4 { get; set; }

        public decimal? PriceLevelABreak4 { get; set; }

        public decimal? PriceLevelBBreak4 { get; set; }

        public decimal? PriceLevelCBreak4 { get; set; }

        public decimal? PriceLevelDBreak4 { get; set; }

        public decimal? PriceLevelEBreak4 { get; set; }

        public decimal? PriceLevelFBreak4 { get; set; }

        public double? QuantityBreak5 { get; set; }

        public decimal? PriceLevelABreak5 { get; set; }

        public decimal? PriceLevelBBreak5 { get; set; }

        public decimal? PriceLevelCBreak5 { get; set; }

        public decimal? PriceLevelDBreak5 { get; set; }

        public decimal? PriceLevelEBreak5 { get; set; }

        public decimal? PriceLevelFBreak5 { get; set; }

        /// <summary>
        /// StandardCost is a non-nullable decimal, so it reads 0 when unset, unlike the nullable
        /// selling prices.
        /// </summary>
        public decimal StandardCost { get; set; }

        public string SupplierItemNumber { get; set; }

        public string BuyingUnitOfMeasure { get; set; }

        /// <summary>
        /// The buying quantities are nullable doubles, like their selling counterparts.
        /// </summary>
        public double? NumberItemsPerBuyingUnit { get; set; }

        public double? DefaultReorderQuantity { get; set; }

        /// <summary>
        /// The supplier is referenced by a string identifier, not a record id.
        /// </summary>
        public string SupplierId { get; set; }

        public string BuyTaxCodeId { get; set; }
    }
}
