namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a purchase from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromPurchaseLine : ICashReceiptEventBankDepositLine
    {
        int? PurchaseEventId { get; set; }
    }
}
