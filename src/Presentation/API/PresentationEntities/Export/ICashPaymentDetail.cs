using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One allocation line of a spend money transaction as the export writes it.
    /// </summary>
    public interface ICashPaymentDetail
    {
        string AccountId { get; set; }

        string PaymentNumber { get; set; }

        DateTime DateOccurred { get; set; }

        string CardName { get; set; }

        string Memo { get; set; }

        string AllocationAccountId { get; set; }

        decimal Amount { get; set; }

        string JobId { get; set; }

        string AllocationMemo { get; set; }
    }
}
