/*
 * Carries an item's inventory figures and default locations as plain settable properties with no
 * logic.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The inventory details of an item.
    /// </summary>
    public class InventoriedItemLookup : IInventoriedItemLookup
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        /// <summary>
        /// Quantity is a double while the value is a decimal, so summed quantities can drift by
        /// binary rounding.
        /// </summary>
        public double QuantityOnHandForPurchases { get; set; }

        public decimal CurrentValueOnHandForPurchases { get; set; }

        public int? DefaultSellLocationId { get; set; }

        public int? DefaultReceiveLocationId { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
