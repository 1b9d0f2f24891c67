/*
 * Declares, as getters only, what an item pick list needs: the item's number, name and flags, its
 * quantity on hand, and the keys of its default accounts and locations.
 */
namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An item as a pick list shows it.
    /// </summary>
    public interface IItemLookup : ILookupKey
    {
        string ItemNumber { get; }

        string ItemName { get; }

        string ItemDescription { get; }

        bool IsInactive { get; }

        bool IsPurchased { get; }

        bool IsSold { get; }

        bool IsInventoried { get; }

        double OnHand { get; }

        /// <summary>
        /// Every account and location key is nullable, so callers must handle an item that has
        /// none.
        /// </summary>
        int? AssetAccountId { get; }

        int? ExpenseAccountId { get; }

        int? CostOfSalesAccountId { get; }

        int? IncomeAccountId { get; }

        bool UseDescription { get; }

        int? DefaultReceiveLocationId { get; }

        int? DefaultSellLocationId { get; }

        byte[] ChangeCtr { get; }
    }
}
