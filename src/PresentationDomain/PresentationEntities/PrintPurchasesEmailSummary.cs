using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A purchase as the email list shows it, with the addresses of its card.
    /// </summary>
    public class PrintPurchasesEmailSummary : PrintPurchasesSummary, IPrintPurchasesEmailSummary
    {
        public Guid Uid { get; set; }

        public string EmailAddress1 { get; set; }

        public string EmailAddress2 { get; set; }

        public string EmailAddress3 { get; set; }

        public string EmailAddress4 { get; set; }

        public string EmailAddress5 { get; set; }
    }
}
