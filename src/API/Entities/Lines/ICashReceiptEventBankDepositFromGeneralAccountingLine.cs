namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a general journal entry from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromGeneralAccountingLine : ICashReceiptEventBankDepositLine
    {
        int? GeneralAccountingEventId { get; set; }
    }
}
