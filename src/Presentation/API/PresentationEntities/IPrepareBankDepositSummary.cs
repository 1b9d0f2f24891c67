using System;
using VALNEVIK.Huxley.API.Entities.Lines;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A receipt in the undeposited funds account waiting to be banked.
    /// </summary>
    public interface IPrepareBankDepositSummary
    {
        int BusinessEventId { get; }

        Type DomainType { get; }

        int? AccountID { get; }

        decimal Amount { get; }

        ICashReceiptEventBankDepositLine NewDepositLine { get; set; }
    }
}
