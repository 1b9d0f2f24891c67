using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a bill payment from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromPayBillLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromPayBillLine
    {
        public int? PayBillEventId { get; set; }
    }
}
