namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A bank deposit line that banks a sale from the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositFromSaleLine : ICashReceiptEventBankDepositLine
    {
        int? SaleEventId { get; set; }
    }
}
