using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A payment as the remittance advice email list shows it, with the addresses of its card.
    /// </summary>
    public class PrintAdvicesEmailSummary : IPrintAdvicesEmailSummary
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public string Payee { get; set; }

        public string ChequeNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public decimal Amount { get; set; }

        public Guid Uid { get; set; }

        public string EmailAddress1 { get; set; }

        public string EmailAddress2 { get; set; }

        public string EmailAddress3 { get; set; }

        public string EmailAddress4 { get; set; }

        public string EmailAddress5 { get; set; }

        /// <summary>The cheque number, by which a number range selects.</summary>
        public string EventIdentifier => ChequeNumber;
    }
}
