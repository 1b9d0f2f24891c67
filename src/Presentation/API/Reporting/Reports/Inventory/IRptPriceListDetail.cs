/*
 * Describes an item row of the detailed price list. It holds the current price, units, tax codes,
 * stock levels and supplier contact. The item is nested as IRptItemSummary, and its quantity break
 * prices as IRptPriceMatrix.
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// An item in the detailed price list, with its price matrix.
    /// </summary>
    public interface IRptPriceListDetail
    {
        int Id { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        decimal CurrentPrice { get; }

        IRptItemSummary Item { get; }

        int ItemId { get; }

        string SellingUnitOfMeasure { get; }

        /// <summary>
        /// IRptPriceMatrix carries its own ItemId; nothing in this type ties it to ItemId here.
        /// </summary>
        IRptPriceMatrix PriceMatrix { get; }

        string SellingPriceType { get; }

        double QuantityOnHand { get; }

        double MinimumLevelForReinventoryAlert { get; }

        string SupplierCompanyName { get; }

        string Phone { get; }

        string Fax { get; }

        double DefaultReorderQuantity { get; }

        string BuyingUnitOfMeasure { get; }

        string SellTaxCode { get; }

        string BuyTaxCode { get; }

        string ItemDescription { get; }
    }
}
