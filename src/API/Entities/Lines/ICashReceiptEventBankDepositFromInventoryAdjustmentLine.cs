namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks an inventory adjustment from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromInventoryAdjustmentLine : ICashReceiptEventBankDepositLine
    {
        int? InventoryAdjustmentEventId { get; set; }
    }
}
