/*
 * Describes a row of the items list summary report. It holds quantity on hand, current value,
 * average cost, the current price as recorded and with and without tax, and the IsTaxInclusive
 * flag. Like IRptItemsListDetail, it nests the item and the location and keeps their ids flat.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Locations;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// An item in the items list summary report: quantity, value and prices.
    /// </summary>
    public interface IRptItemsListSummary
    {
        /// <summary>
        /// Id and ItemId are separate properties; nothing in this type requires them to match.
        /// </summary>
        int Id { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        string SupplierCompanyName { get; }

        int? SupplierId { get; }

        double QuantityOnHand { get; }

        decimal CurrentValue { get; }

        decimal AverageCost { get; }

        decimal CurrentPriceAsRecorded { get; }

        decimal CurrentPriceTaxInclusive { get; }

        decimal CurrentPriceTaxExclusive { get; }

        int ItemId { get; }

        bool IsSold { get; }

        bool IsBought { get; }

        bool IsInventoried { get; }

        bool IsTaxInclusive { get; }

        string SellingPriceType { get; }

        string ItemStatus { get; }

        string ItemDescription { get; }

        IRptItemSummary Item { get; }

        int LocationId { get; }

        IRptLocation Location { get; }
    }
}
