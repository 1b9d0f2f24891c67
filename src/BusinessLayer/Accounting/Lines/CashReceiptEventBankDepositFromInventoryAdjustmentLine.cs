using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks an inventory adjustment from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromInventoryAdjustmentLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromInventoryAdjustmentLine
    {
        public int? InventoryAdjustmentEventId { get; set; }
    }
}
