using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks a money transfer from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromTransferMoneyLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromTransferMoneyLine
    {
        public int? TransferMoneyEventId { get; set; }
    }
}
