using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a purchase from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromPurchaseLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromPurchaseLine
    {
        public int? PurchaseEventId { get; set; }
    }
}
