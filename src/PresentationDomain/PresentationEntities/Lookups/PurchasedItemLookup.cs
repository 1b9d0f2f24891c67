/*
 * Carries an item's buying settings as plain settable properties with no logic of its own.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The buying details of an item.
    /// </summary>
    public class PurchasedItemLookup : IPurchasedItemLookup
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        /// <summary>
        /// Nullable, so an item may carry no buying tax code or supplier; the two prices are
        /// non-nullable and read 0 when unset.
        /// </summary>
        public int? BuyTaxCodeId { get; set; }

        public int? SupplierId { get; set; }

        public string SupplierItemNumber { get; set; }

        public string BuyingUnitOfMeasure { get; set; }

        public decimal StandardCost { get; set; }

        public decimal LastPurchasedPrice { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
