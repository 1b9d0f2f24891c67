using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a customer payment from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromReceivePaymentLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromReceivePaymentLine
    {
        public int? ReceivePaymentEventId { get; set; }
    }
}
