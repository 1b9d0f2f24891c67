using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A payment waiting to be, or already, sent as an electronic payment.
    /// </summary>
    public class PrepareElectronicPaymentSummary : IPrepareElectronicPaymentSummary
    {
        public int BusinessEventId { get; set; }

        public Type DomainType { get; set; }

        public DateTime DateOccurred { get; set; }

        public string EventIdentifier { get; set; }

        public int? CardId { get; set; }

        public string Payee { get; set; }

        public string Memo { get; set; }

        public int? AccountId { get; set; }

        public decimal Amount { get; set; }
    }
}
