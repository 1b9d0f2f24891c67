/*
 * Holds one row of the inventory value reconciliation report, pairing an item's cost, price,
 * quantity and value figures with an asset account and its balance. Every property is publicly
 * settable, so rows are filled by assignment.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
    using System;
    using System.Linq.Expressions;

    [Serializable]
    public class RptInventoryValueReconciliation : IRptInventoryValueReconciliation
    {
        public int Id { get; set; }
        public int AccountId { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public int ItemId { get; set; }
        public string ItemNumber { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public Decimal? AverageCost { get; set; }
        public string SellingUnitOfMeasure { get; set; }
        public Decimal? BaseSellingPrice { get; set; }
        public string BuyingUnitOfMeasure { get; set; }
        public Decimal? LastPuchasedPrice { get; set; }
        /// <summary>
        /// Quantities are double while costs and values are decimal, so any product of the two
        /// needs an explicit conversion.
        /// </summary>
        public double? QuantityOnHand { get; set; }
        public double? QuantityOnHandAsOfDate { get; set; }
        public Decimal? StandardCost { get; set; }
        public string AssetAccount { get; set; }
        public Decimal? CurrentValue { get; set; }
        public Decimal? CurrentValueOnHand { get; set; }
        /// <summary>
        /// Unlike the other figures, this one is not nullable, so an unset balance reads as zero.
        /// </summary>
        public Decimal AccountBalance { get; set; }
    }
}
