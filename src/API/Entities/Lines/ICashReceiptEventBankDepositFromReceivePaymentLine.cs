namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a customer payment from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromReceivePaymentLine : ICashReceiptEventBankDepositLine
    {
        int? ReceivePaymentEventId { get; set; }
    }
}
