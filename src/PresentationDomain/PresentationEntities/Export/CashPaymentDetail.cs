using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One allocation line of a spend money transaction as the export writes it.
    /// </summary>
    public class CashPaymentDetail : ICashPaymentDetail
    {
        public string AccountId { get; set; }

        public string PaymentNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public string CardName { get; set; }

        public string Memo { get; set; }

        public string AllocationAccountId { get; set; }

        public decimal Amount { get; set; }

        public string JobId { get; set; }

        public string AllocationMemo { get; set; }
    }
}
