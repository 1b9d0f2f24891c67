namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a spend money payment from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromCashPaymentLine : ICashReceiptEventBankDepositLine
    {
        int? CashPaymentEventId { get; set; }
    }
}
