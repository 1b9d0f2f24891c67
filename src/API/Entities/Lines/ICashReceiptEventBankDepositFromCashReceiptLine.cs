namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a receive money receipt from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromCashReceiptLine : ICashReceiptEventBankDepositLine
    {
        int? CashReceiptEventId { get; set; }
    }
}
