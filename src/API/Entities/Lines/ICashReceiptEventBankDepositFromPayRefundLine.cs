namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a refund paid from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromPayRefundLine : ICashReceiptEventBankDepositLine
    {
        int? PayRefundEventId { get; set; }
    }
}
