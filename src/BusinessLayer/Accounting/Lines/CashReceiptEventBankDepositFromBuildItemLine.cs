using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line that banks an item build from the undeposited funds account.
    /// </summary>
    public class CashReceiptEventBankDepositFromBuildItemLine : CashReceiptEventBankDepositLine, ICashReceiptEventBankDepositFromBuildItemLine
    {
        public int? BuildItemEventId { get; set; }
    }
}
