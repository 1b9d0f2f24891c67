using System;
using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A receipt in the undeposited funds account waiting to be banked, with the deposit line that would bank it.
    /// </summary>
    public class PrepareBankDepositSummary : IPrepareBankDepositSummary
    {
        public int BusinessEventId { get; set; }

        public Type DomainType { get; set; }

        public int? AccountID { get; set; }

        public DateTime DateOccurred { get; set; }

        public string EventIdentifier { get; set; }

        public string Memo { get; set; }

        public string PaymentMethod { get; set; }

        public decimal Amount { get; set; }

        public ICashReceiptEventBankDepositLine NewDepositLine { get; set; }
    }
}
