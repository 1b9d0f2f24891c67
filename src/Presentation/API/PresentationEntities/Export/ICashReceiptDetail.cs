using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One allocation line of a receive money transaction as the export writes it.
    /// </summary>
    public interface ICashReceiptDetail
    {
        string AccountId { get; set; }

        string ReceiptNumber { get; set; }

        DateTime DateOccurred { get; set; }

        string CardName { get; set; }

        string Memo { get; set; }

        string AllocationAccountId { get; set; }

        decimal Amount { get; set; }

        string JobId { get; set; }

        string AllocationMemo { get; set; }
    }
}
