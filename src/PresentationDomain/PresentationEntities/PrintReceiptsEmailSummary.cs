using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A receipt as the email list shows it, with the addresses of its card.
    /// </summary>
    public class PrintReceiptsEmailSummary : IPrintReceiptsEmailSummary
    {
        public int Id { get; set; }

        public string Payor { get; set; }

        public decimal Amount { get; set; }

        public DateTime ReceiptDate { get; set; }

        public string ReceiptNumber { get; set; }

        public int CardId { get; set; }

        public bool IsBusinessEventAllowChange { get; set; }

        public Guid Uid { get; set; }

        public string EmailAddress1 { get; set; }

        public string EmailAddress2 { get; set; }

        public string EmailAddress3 { get; set; }

        public string EmailAddress4 { get; set; }

        public string EmailAddress5 { get; set; }

        public PrintingReceiptType ReceiptType { get; set; }

        /// <summary>The receipt number, by which a number range selects.</summary>
        public string EventIdentifier => ReceiptNumber;
    }
}
