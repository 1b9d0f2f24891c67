namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a bill payment from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromPayBillLine : ICashReceiptEventBankDepositLine
    {
        int? PayBillEventId { get; set; }
    }
}
