using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a sale from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromSaleLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromSaleLine
    {
        public int? SaleEventId { get; set; }
    }
}
