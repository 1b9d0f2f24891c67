namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks an item build from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromBuildItemLine : ICashReceiptEventBankDepositLine
    {
        int? BuildItemEventId { get; set; }
    }
}
