using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a general journal entry from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromGeneralAccountingLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromGeneralAccountingLine
    {
        public int? GeneralAccountingEventId { get; set; }
    }
}
