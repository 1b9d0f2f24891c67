// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    using System;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Locations;

    /// <summary>
    /// Serializable row with a public setter on every property, so whichever code builds the list
    /// fills it field by field.
    /// </summary>
    [Serializable]
    public class RptItemsListSummary : IRptItemsListSummary
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public string SupplierCompanyName { get; set; }

        public int? SupplierId { get; set; }

        public double QuantityOnHand { get; set; }

        public decimal CurrentValue { get; set; }

        public decimal AverageCost { get; set; }

        /// <summary>
        /// Three forms of the current price are kept side by side; this class neither derives one
        /// from another nor uses IsTaxInclusive to pick one.
        /// </summary>
        public decimal CurrentPriceAsRecorded { get; set; }

        public decimal CurrentPriceTaxInclusive { get; set; }

        public decimal CurrentPriceTaxExclusive { get; set; }

        public int ItemId { get; set; }

        public bool IsSold { get; set; }

        public bool IsBought { get; set; }

        public bool IsInventoried { get; set; }

        public bool IsTaxInclusive { get; set; }

        public string SellingPriceType { get; set; }

        public string ItemStatus { get; set; }

        public string ItemDescription { get; set; }

        /// <summary>
        /// Item and ItemId are set independently, and nothing here keeps ItemId equal to the item's
        /// own id.
        /// </summary>
        public IRptItemSummary Item { get; set; }

        /// <summary>
        /// LocationId and Location likewise have separate setters with no link kept between them.
        /// </summary>
        public int LocationId { get; set; }
        public IRptLocation Location { get; set; }
    }
}
// csharpier-ignore-end
