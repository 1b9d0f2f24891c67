using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One line of an inventory adjustment as the export writes it.
    /// </summary>
    public interface IInventoryAdjustmentDetail
    {
        string JournalNumber { get; set; }

        DateTime DateOccurred { get; set; }

        string Memo { get; set; }

        string ItemNumber { get; set; }

        decimal Quantity { get; set; }

        decimal UnitCost { get; set; }

        decimal Amount { get; set; }

        string AccountId { get; set; }

        string JobId { get; set; }

        string AllocationMemo { get; set; }
    }
}
