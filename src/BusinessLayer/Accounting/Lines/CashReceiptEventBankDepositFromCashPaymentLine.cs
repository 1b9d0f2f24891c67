using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a spend money payment from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromCashPaymentLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromCashPaymentLine
    {
        public int? CashPaymentEventId { get; set; }
    }
}
