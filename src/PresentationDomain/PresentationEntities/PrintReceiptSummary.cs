using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A receipt as the print list shows it.
    /// </summary>
    public class PrintReceiptSummary : IPrintReceiptsSummary
    {
        public PrintReceiptSummary(decimal amount)
        {
            Amount = amount;
        }

        public int Id { get; set; }

        public string Payor { get; set; }

        public decimal Amount { get; }

        public DateTime ReceiptDate { get; set; }

        public string ReceiptNumber { get; set; }

        public bool IsBusinessEventAllowChange { get; set; }

        public PrintingReceiptType ReceiptType { get; set; }

        /// <summary>The receipt number, by which a number range selects.</summary>
        public string EventIdentifier => ReceiptNumber;
    }
}
