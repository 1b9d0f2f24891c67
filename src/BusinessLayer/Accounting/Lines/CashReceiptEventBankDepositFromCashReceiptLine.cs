using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a receive money receipt from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromCashReceiptLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromCashReceiptLine
    {
        public int? CashReceiptEventId { get; set; }
    }
}
