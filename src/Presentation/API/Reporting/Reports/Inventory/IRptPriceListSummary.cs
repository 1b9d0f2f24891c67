/*
 * Describes an item row of the price list summary. It holds the current price as recorded and with
 * and without tax, stock and reorder figures, supplier contact, and the buy and sell tax codes.
 * Unlike IRptPriceListDetail, it has no nested item or price matrix; it exposes three custom lists
 * and three custom fields as strings instead.
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// An item in the price list summary: its prices, stock and supplier.
    /// </summary>
    public interface IRptPriceListSummary
    {
        int Id { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        decimal CurrentPriceAsRecorded { get; }

        decimal CurrentPriceTaxInclusive { get; }

        decimal CurrentPriceTaxExclusive { get; }

        int ItemId { get; }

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

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string CustomField1 { get; }

        string CustomField2 { get; }

        string CustomField3 { get; }
    }
}
