using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.BusinessLayer.Utilities;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting.Lines
{
    /// <summary>
    /// A new, unsaved bank deposit line: the account and the amount it moves out of undeposited funds.
    /// </summary>
    public abstract class CashReceiptEventBankDepositLine : ICashReceiptEventBankDepositLine
    {
        public int? AccountId { get; set; }

        public IMutableAmount Amount { get; } = new MutableAmountValue();
    }
}
