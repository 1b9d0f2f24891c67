using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What the receipt print and email lists select.
    /// </summary>
    public interface IReceiptSummaryFilter
    {
        DateTime? ReceiptsDatedFrom { get; set; }

        DateTime? ReceiptsDatedTo { get; set; }

        string ReceiptNumbersFrom { get; set; }

        string ReceiptNumbersTo { get; set; }

        bool UnprintedOrUnsentOnly { get; set; }
    }
}
