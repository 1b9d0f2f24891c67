using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace Host
{
    /// <summary>
    /// The receipt print and email filter, given on the command line as "Name=value;..." (for
    /// example "ReceiptNumbersFrom=CR1;UnprintedOrUnsentOnly=true").
    /// </summary>
    public class HostReceiptSummaryFilter : IReceiptSummaryFilter
    {
        public DateTime? ReceiptsDatedFrom { get; set; }

        public DateTime? ReceiptsDatedTo { get; set; }

        public string ReceiptNumbersFrom { get; set; }

        public string ReceiptNumbersTo { get; set; }

        public bool UnprintedOrUnsentOnly { get; set; }

        public static HostReceiptSummaryFilter Parse(string value)
        {
            return HostFilterText.Fill(new HostReceiptSummaryFilter(), value);
        }
    }
}
