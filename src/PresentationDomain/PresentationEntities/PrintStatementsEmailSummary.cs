using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A customer as the statement email list shows it, with the addresses of its card.
    /// </summary>
    public class PrintStatementsEmailSummary : IPrintStatementsEmailSummary
    {
        public int Id { get; set; }

        public string Payee { get; set; }

        public decimal Balance { get; set; }

        public IEnumerable<int> BusinessEventIds { get; set; }

        public string EmailAddress1 { get; set; }

        public string EmailAddress2 { get; set; }

        public string EmailAddress3 { get; set; }

        public string EmailAddress4 { get; set; }

        public string EmailAddress5 { get; set; }
    }
}
