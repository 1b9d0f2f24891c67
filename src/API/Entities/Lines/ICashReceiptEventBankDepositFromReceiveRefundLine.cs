namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a refund received from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromReceiveRefundLine : ICashReceiptEventBankDepositLine
    {
        int? ReceiveRefundEventId { get; set; }
    }
}
