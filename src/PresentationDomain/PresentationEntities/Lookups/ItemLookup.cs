/*
 * Carries one item row for pick lists as plain settable properties: flags for how the item is
 * used, its on-hand quantity, linked account ids and default locations.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// An item as a pick list shows it.
    /// </summary>
    public class ItemLookup : IItemLookup
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        public string ItemDescription { get; set; }

        /// <summary>
        /// Negative sense, unlike IsActive on JobSummary or CategoryLookup, so a filter for usable
        /// items must test it as false.
        /// </summary>
        public bool IsInactive { get; set; }

        public bool IsPurchased { get; set; }

        public bool IsSold { get; set; }

        public bool IsInventoried { get; set; }

        public double OnHand { get; set; }

        public int? AssetAccountId { get; set; }

        public int? ExpenseAccountId { get; set; }

        public int? CostOfSalesAccountId { get; set; }

        public int? IncomeAccountId { get; set; }

        public bool UseDescription { get; set; }

        public int? DefaultReceiveLocationId { get; set; }

        public int? DefaultSellLocationId { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
