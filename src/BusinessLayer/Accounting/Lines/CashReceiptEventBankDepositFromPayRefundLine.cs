using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a refund paid from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromPayRefundLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromPayRefundLine
    {
        public int? PayRefundEventId { get; set; }
    }
}
