namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a money transfer from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromTransferMoneyLine : ICashReceiptEventBankDepositLine
    {
        int? TransferMoneyEventId { get; set; }
    }
}
