using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.API.Entities.Lines
{
    /// <summary>
    /// A line of a bank deposit: an amount moved out of the undeposited funds account.
    /// </summary>
    public interface ICashReceiptEventBankDepositLine
    {
        int? AccountId { get; set; }

        IMutableAmount Amount { get; }
    }
}
