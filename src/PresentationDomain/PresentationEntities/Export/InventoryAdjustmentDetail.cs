/*
 * Holds one inventory adjustment line for export: journal number, date, memo, item, quantity, unit
 * cost, amount, account, job and line memo.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One line of an inventory adjustment as the export writes it.
    /// </summary>
    public class InventoryAdjustmentDetail : IInventoryAdjustmentDetail
    {
        public string JournalNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public string Memo { get; set; }

        public string ItemNumber { get; set; }

        public decimal Quantity { get; set; }

        public decimal UnitCost { get; set; }

        /// <summary>
        /// Amount is stored alongside Quantity and UnitCost and is not derived from them here, so
        /// the three can disagree when set independently.
        /// </summary>
        public decimal Amount { get; set; }

        public string AccountId { get; set; }

        public string JobId { get; set; }

        public string AllocationMemo { get; set; }
    }
}
