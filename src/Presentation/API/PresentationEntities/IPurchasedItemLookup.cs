/*
 * Declares one item's read-only buying details as a lookup row, keyed through ILookupKey.
 */
namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The buying details of an item.
    /// </summary>
    public interface IPurchasedItemLookup : ILookupKey
    {
        int ItemId { get; }

        int? BuyTaxCodeId { get; }

        int? SupplierId { get; }

        string SupplierItemNumber { get; }

        string BuyingUnitOfMeasure { get; }

        decimal StandardCost { get; }

        decimal LastPurchasedPrice { get; }

        /// <summary>
        /// Raw change counter bytes, as the other lookup rows carry.
        /// </summary>
        byte[] ChangeCtr { get; }
    }
}
