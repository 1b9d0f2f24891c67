/*
 * Describes a row of the inventory value reconciliation. It sets an item's cost, price and value
 * figures against the decimal AccountBalance of its asset account. Most figures are nullable while
 * AccountBalance is not, so totals built from item values must handle nulls.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory
{
    /// <summary>
    /// An item's value on hand set against the balance of its asset account.
    /// </summary>
    public interface IRptInventoryValueReconciliation
    {
        int Id { get; }

        int AccountId { get; }

        string AccountNumber { get; }

        string AccountName { get; }

        int ItemId { get; }

        string ItemNumber { get; }

        string ItemName { get; }

        string ItemDescription { get; }

        Decimal? AverageCost { get; }

        string SellingUnitOfMeasure { get; }

        Decimal? BaseSellingPrice { get; }

        string BuyingUnitOfMeasure { get; }

        Decimal? LastPuchasedPrice { get; }

        /// <summary>
        /// Quantities are double? and money values Decimal?, so multiplying a quantity by a cost
        /// needs an explicit conversion.
        /// </summary>
        double? QuantityOnHand { get; }

        double? QuantityOnHandAsOfDate { get; }

        Decimal? StandardCost { get; }

        string AssetAccount { get; }

        Decimal? CurrentValue { get; }

        Decimal? CurrentValueOnHand { get; }

        Decimal AccountBalance { get; }
    }
}
