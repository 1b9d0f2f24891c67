/*
 * Carries an item's selling settings as plain settable properties with no logic of its own.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The selling details of an item.
    /// </summary>
    public class SoldItemLookup : ISoldItemLookup
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        /// <summary>
        /// Nullable, so a missing base price reads as null rather than 0, unlike the decimal costs
        /// on PurchasedItemLookup.
        /// </summary>
        public decimal? BaseSellingPrice { get; set; }

        public int? SellTaxCodeId { get; set; }

        public string SellingUnitOfMeasure { get; set; }

        public bool IsInclusive { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
