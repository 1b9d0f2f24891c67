using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A sale as the print list shows it.
    /// </summary>
    public class PrintInvoicesSummary : IPrintInvoicesSummary
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public string InvoiceNumber { get; set; }

        public string CustomerName { get; set; }

        public DateTime DateOccurred { get; set; }

        public decimal Amount { get; set; }

        /// <summary>The sale number, by which a number range selects.</summary>
        public string EventIdentifier => InvoiceNumber;
    }
}
