using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A receipt as the email list shows it, with the addresses of its card.
    /// </summary>
    public interface IPrintReceiptsEmailSummary : IEventIdentifierSearchable
    {
        int Id { get; }

        string Payor { get; }

        decimal Amount { get; }

        DateTime ReceiptDate { get; }

        string ReceiptNumber { get; }

        int CardId { get; }

        bool IsBusinessEventAllowChange { get; }

        Guid Uid { get; }

        string EmailAddress1 { get; }

        string EmailAddress2 { get; }

        string EmailAddress3 { get; }

        string EmailAddress4 { get; }

        string EmailAddress5 { get; }

        PrintingReceiptType ReceiptType { get; }
    }
}
