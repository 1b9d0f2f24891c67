/*
 * Inventory figures of one item for pick lists: quantity and value on hand for purchases, and its
 * default sell and receive locations, which may be null.
 */
namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The inventory details of an item.
    /// </summary>
    public interface IInventoriedItemLookup : ILookupKey
    {
        int ItemId { get; }

        double QuantityOnHandForPurchases { get; }

        decimal CurrentValueOnHandForPurchases { get; }

        int? DefaultSellLocationId { get; }

        int? DefaultReceiveLocationId { get; }

        byte[] ChangeCtr { get; }
    }
}
