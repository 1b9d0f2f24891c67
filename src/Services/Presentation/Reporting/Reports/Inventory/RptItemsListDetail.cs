/*
 * Carries one row of an inventory items list detail report as settable properties with no logic:
 * identity, supplier, stock level, pricing, units, tax codes, linked accounts, location and
 * reorder settings. It implements the reporting interface, so report code can read rows without
 * depending on this concrete type.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    [Serializable]
    public class RptItemsListDetail :
        VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory.IRptItemsListDetail
    {
        public int Id { get; set; }
        public int ItemId { get; set; }
        public string ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string SupplierCompanyName { get; set; }
        public int? SupplierId { get; set; }
        public string SupplierItemNumber { get; set; }
        /// <summary>
        /// Quantities and per-unit counts are doubles while money values are decimals, so
        /// arithmetic that mixes them needs an explicit conversion.
        /// </summary>
        public double QuantityOnHand { get; set; }
        public Decimal CurrentValue { get; set; }
        public decimal AverageCost { get; set; }
        public decimal SellPriceAsRecorded { get; set; }
        public decimal SellPriceTaxInclusive { get; set; }
        public decimal SellPriceTaxExclusive { get; set; }
        public decimal LastBuyPriceInclusive { get; set; }
        public decimal LastBuyPriceExclusive { get; set; }
        public string SellingUnitOfMeasure { get; set; }
        public string BuyingUnitOfMeasure { get; set; }
        public string SellTaxCode { get; set; }
        public string BuyTaxCode { get; set; }
        public double NumberItemsPerSellingUnit { get; set; }
        public double NumberItemsPerBuyingUnit { get; set; }
        public bool IsSold { get; set; }
        public bool IsBought { get; set; }
        public bool IsInventoried { get; set; }
        /// <summary>
        /// These account identifiers are strings, unlike the integer ids elsewhere in this row.
        /// </summary>
        public string AssetAccountId { get; set; }
        public string IncomeAccountId { get; set; }
        public string ExpenseOrCostOfSalesAccountId { get; set; }
        public int LocationId { get; set; }
        /// <summary>
        /// Location and Item are held alongside LocationId and the flat item fields. Nothing here
        /// keeps them in step, so whatever fills the row must set both.
        /// </summary>
        public VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Locations.IRptLocation Location { get; set; }
        public string SellingPriceType { get; set; }
        public string ItemStatus { get; set; }
        public string ItemDescription { get; set; }
        public VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory.IRptItemSummary Item { get; set; }
        public double MinimumLevelForReinventoryAlert { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public double DefaultReorderQuantity { get; set; }
        public string CalcTaxOn { get; set; }
        public string Contact { get; set; }
        public string Notes { get; set; }
        public string PaymentTypeTerms { get; set; }
        }
}
