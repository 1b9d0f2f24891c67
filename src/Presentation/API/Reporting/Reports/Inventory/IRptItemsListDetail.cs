/*
 * Describes one row of the detailed items list report as read-only properties. It covers stock
 * quantity and value, sell prices as recorded and with and without tax, last buy prices, units of
 * measure, tax codes, account ids and supplier contact fields. Some item fields, such as
 * ItemNumber and ItemName, appear flat. The item is also nested as IRptItemSummary, and the
 * location as IRptLocation with LocationId beside it.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Locations;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// An item in the detailed items list report: quantities, values, prices, units, tax codes and accounts.
    /// </summary>
    public interface IRptItemsListDetail
    {
        int Id { get; }

        int ItemId { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        string SupplierCompanyName { get; }

        int? SupplierId { get; }

        string SupplierItemNumber { get; }

        /// <summary>
        /// QuantityOnHand is a non-nullable double here, unlike the double? in IRptItemSummary.
        /// </summary>
        double QuantityOnHand { get; }

        Decimal CurrentValue { get; }

        decimal AverageCost { get; }

        decimal SellPriceAsRecorded { get; }

        decimal SellPriceTaxInclusive { get; }

        decimal SellPriceTaxExclusive { get; }

        decimal LastBuyPriceInclusive { get; }

        decimal LastBuyPriceExclusive { get; }

        string SellingUnitOfMeasure { get; }

        string BuyingUnitOfMeasure { get; }

        string SellTaxCode { get; }

        string BuyTaxCode { get; }

        /// <summary>
        /// Items per selling and buying unit are doubles, so dividing a decimal price by them needs
        /// an explicit conversion.
        /// </summary>
        double NumberItemsPerSellingUnit { get; }

        double NumberItemsPerBuyingUnit { get; }

        bool IsSold { get; }

        bool IsBought { get; }

        bool IsInventoried { get; }

        /// <summary>
        /// These account ids are strings, while IRptItemSummary holds its account ids as int?, so
        /// comparing the two needs parsing or formatting.
        /// </summary>
        string AssetAccountId { get; }

        string IncomeAccountId { get; }

        string ExpenseOrCostOfSalesAccountId { get; }

        int LocationId { get; }

        IRptLocation Location { get; }

        string SellingPriceType { get; }

        string ItemStatus { get; }

        string ItemDescription { get; }

        IRptItemSummary Item { get; }

        double MinimumLevelForReinventoryAlert { get; }

        string Phone { get; }

        string Fax { get; }

        double DefaultReorderQuantity { get; }

        string CalcTaxOn { get; }

        string Contact { get; }

        string Notes { get; }

        string PaymentTypeTerms { get; }
    }
}
