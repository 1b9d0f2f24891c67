using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a refund received from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromReceiveRefundLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromReceiveRefundLine
    {
        public int? ReceiveRefundEventId { get; set; }
    }
}
