// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    using System;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;

    /// <summary>
    /// Serializable price list row with public setters on every property, filled by whatever code
    /// builds the report.
    /// </summary>
    [Serializable]
    public class RptPriceListDetail : IRptPriceListDetail
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public decimal CurrentPrice { get; set; }

        /// <summary>
        /// Item and ItemId are separate values, and nothing here keeps them in step.
        /// </summary>
        public IRptItemSummary Item { get; set; }

        public int ItemId { get; set; }

        public string SellingUnitOfMeasure { get; set; }

        /// <summary>
        /// PriceMatrix holds the item's quantity breaks and price levels; it stays null unless
        /// assigned.
        /// </summary>
        public IRptPriceMatrix PriceMatrix { get; set; }

        public string SellingPriceType { get; set; }

        public double QuantityOnHand { get; set; }

        public double MinimumLevelForReinventoryAlert { get; set; }

        public string SupplierCompanyName { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public double DefaultReorderQuantity { get; set; }

        public string BuyingUnitOfMeasure { get; set; }

        /// <summary>
        /// SellTaxCode and BuyTaxCode are held as text codes, not as ids.
        /// </summary>
        public string SellTaxCode { get; set; }

        public string BuyTaxCode { get; set; }

        public string ItemDescription { get; set; }
    }
}
// csharpier-ignore-end
