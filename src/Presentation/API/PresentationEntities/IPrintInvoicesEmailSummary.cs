using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A sale as the email list shows it, with the addresses of its card.
    /// </summary>
    public interface IPrintInvoicesEmailSummary : IPrintInvoicesSummary
    {
        Guid Uid { get; }

        string EmailAddress1 { get; }

        string EmailAddress2 { get; }

        string EmailAddress3 { get; }

        string EmailAddress4 { get; }

        string EmailAddress5 { get; }
    }
}
